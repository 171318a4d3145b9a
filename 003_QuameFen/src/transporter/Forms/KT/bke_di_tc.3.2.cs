/*
 * Builds and outputs the partner listing report for the bke_di_tc form. bd3_doitac runs a stored
 * procedure for listing b_so_bke and turns the rows into two tables in one DataSet: a "BK" detail
 * table and a one-row "CH" header table. Which columns and values each table gets depends on
 * b_se.ma_dvi and, for several blocks, on b_so_cot being 1. A template name is then looked up and
 * can be given a suffix from dr_mau. b_kieu_in then chooses between an Excel export ("E"), direct
 * printing ("I") or an on-screen preview of the same DataSet.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using QuameFen;
namespace transporter.Forms.KT
{
    public partial class bke_di_tc : Cthuvien.fnhap
    {
        /// <summary>
        /// Column positions matter throughout: detail and header rows are filled partly by index,
        /// so each index written in the row loop and header fill must match the order in which the
        /// column blocks below were added for the same ma_dvi and b_so_cot.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // Every later branch reads fields from this object (ma_dvi, ten_dvi, ten_sv, ten_db,
            // ten_dbo), so it is fetched once, before any database call.
            se.se_nsd b_se = se.Fse_KTRA();
            DataSet b_ds_in = new DataSet(), b_ds = new DataSet();
            DataTable b_dt = new DataTable(), b_dt_bk = new DataTable();
            string b_ten_ctu = (this.ten_ctu).Text;
            string b_ngay_den = Convert.ToString(this.ngay_dk_den.Text);
            string b_ten_mau, b_file;
            // Parameters are passed by position to the stored procedure, and the listing number
            // b_so_bke goes last, at index 7.
            object[] b_tso = new object[] {"","0","0","0","","1","",b_so_bke};
            try
            {
                // Units other than "210" always use the default procedure. Unit "210" uses the
                // _210 variant when dr_mau's first entry is selected and the _211 variant for any
                // other index.
                string b_proc = "CPN_DTAC_BK_CT";
                if (b_se.ma_dvi == "210")
                {
                    b_proc="CPN_DTAC_BK_CT_210";
                    // SelectedIndex is compared as text, so no selection (-1) gives "-1", which is
                    // not "0" and selects the _211 procedure.
                    string b_mau = dr_mau.SelectedIndex.ToString();
                    if (b_mau!="0")
                    {
                        b_proc="CPN_DTAC_BK_CT_211";
                    }
                }
                // Table 0 holds the detail rows. Later steps read Tables[1] for units "330"/"331"
                // and Tables[2] for unit "210", so those procedures are expected to return more
                // than one table.
                b_ds = dbsql.Fds_LKE(b_tso,b_proc);
                b_dt = b_ds.Tables[0];
                // An empty result stops here with a message, so the rest of the method can read
                // b_dt.Rows[0] without checking the count.
                if (b_dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure while calling the procedure is shown to the user and ends the method
                // before a report is built.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // The six base columns always occupy indices 0 to 5 of the detail table, whatever the
            // unit.
            DataTable b_bk = new DataTable();
            b_bk.Columns.Add("stt", typeof(System.String));
            b_bk.Columns.Add("so_hieu", typeof(System.String));
            b_bk.Columns.Add("ma_kh", typeof(System.String));
            b_bk.Columns.Add("kluong", typeof(System.String));
            b_bk.Columns.Add("tinh", typeof(System.String));
            b_bk.Columns.Add("ghi_chu", typeof(System.String));

            // For the listed units, and only when b_so_cot is 1, six more columns take indices 6
            // to 11. Some codes appear more than once in this list, which does not change the
            // result.
            if ((b_se.ma_dvi == "200" || b_se.ma_dvi == "141" || b_se.ma_dvi == "148" || 
                b_se.ma_dvi == "142" || b_se.ma_dvi == "210" || 
                b_se.ma_dvi=="230" || b_se.ma_dvi=="250" || b_se.ma_dvi == "251" 
                || b_se.ma_dvi == "252" || b_se.ma_dvi == "253" || b_se.ma_dvi == "254" 
                || b_se.ma_dvi == "255" || b_se.ma_dvi == "530" || b_se.ma_dvi == "531" 
                || b_se.ma_dvi == "610" || b_se.ma_dvi == "611" || 
                b_se.ma_dvi=="630" || b_se.ma_dvi=="631" || b_se.ma_dvi=="650" 
                || b_se.ma_dvi == "260" || b_se.ma_dvi == "261" || b_se.ma_dvi == "262" 
                || b_se.ma_dvi=="570" || b_se.ma_dvi=="571" || b_se.ma_dvi=="572"||b_se.ma_dvi=="710"||b_se.ma_dvi=="720"
                || b_se.ma_dvi=="650"
                || b_se.ma_dvi=="590"
                || b_se.ma_dvi=="730"
                || b_se.ma_dvi=="740"
                || b_se.ma_dvi=="741"
                || b_se.ma_dvi=="743"
                || b_se.ma_dvi=="680"
                || b_se.ma_dvi=="681"
                || b_se.ma_dvi=="682"
                || b_se.ma_dvi=="683"
                || b_se.ma_dvi=="684"
                || b_se.ma_dvi=="685"
                || b_se.ma_dvi=="150"
                || b_se.ma_dvi=="260"
                || b_se.ma_dvi=="300"
                || b_se.ma_dvi=="460"
                || b_se.ma_dvi=="360"
                || b_se.ma_dvi=="642"
                || b_se.ma_dvi=="320"
                || b_se.ma_dvi=="340"
                || b_se.ma_dvi=="620"
                || b_se.ma_dvi=="470"
                || b_se.ma_dvi=="380"
                || b_se.ma_dvi=="390"
                || b_se.ma_dvi=="400"
                || b_se.ma_dvi=="401"
                || b_se.ma_dvi=="402"
                || b_se.ma_dvi=="290"
                || b_se.ma_dvi=="420"
                || b_se.ma_dvi=="430"
                || b_se.ma_dvi=="310"
                || b_se.ma_dvi=="450"
                || b_se.ma_dvi=="460"
                || b_se.ma_dvi=="190"
                || b_se.ma_dvi=="500"
                || b_se.ma_dvi=="460"
                || b_se.ma_dvi=="330"
                || b_se.ma_dvi=="331"
                || b_se.ma_dvi=="332"
                || b_se.ma_dvi=="280"
                || b_se.ma_dvi=="510"
                || b_se.ma_dvi=="660"
                || b_se.ma_dvi=="460"
                || b_se.ma_dvi=="850"
                || b_se.ma_dvi=="210"
                || b_se.ma_dvi=="900"
                || b_se.ma_dvi=="910"
                || b_se.ma_dvi=="920"
                || b_se.ma_dvi=="890"
                || b_se.ma_dvi=="580"
                || b_se.ma_dvi=="610"
                || b_se.ma_dvi=="510"
                || b_se.ma_dvi=="350"
                || b_se.ma_dvi=="351"
                || b_se.ma_dvi=="190"
                || b_se.ma_dvi=="930"
                || b_se.ma_dvi=="130"
                || b_se.ma_dvi=="950"
                || b_se.ma_dvi=="490"
                || b_se.ma_dvi=="640"
                || b_se.ma_dvi=="641"
                || b_se.ma_dvi=="642"
                || b_se.ma_dvi=="650"
                || b_se.ma_dvi=="520"
                || b_se.ma_dvi=="160"
                || b_se.ma_dvi=="170"
                || b_se.ma_dvi=="120"
                ) && b_so_cot==1)
            {
                // Added in this order so that bill_dtac and dchi sit at indices 6 and 7, matching
                // the positional copy from source columns 6 and 7 in the row loop.
                b_bk.Columns.Add("bill_dtac", typeof(System.String));
                b_bk.Columns.Add("dchi", typeof(System.String));

                b_bk.Columns.Add("ten_kh", typeof(System.String));
                b_bk.Columns.Add("ten_nnhan", typeof(System.String));
                b_bk.Columns.Add("dt_nnhan", typeof(System.String));
                b_bk.Columns.Add("loai_thu", typeof(System.String));
            }
            // This list has no b_so_cot condition. When the block above also ran, these five
            // columns land at indices 12 to 16; otherwise they start at index 6.
            if (b_se.ma_dvi == "650"||b_se.ma_dvi=="710"||b_se.ma_dvi=="590"
                || b_se.ma_dvi=="730"
                || b_se.ma_dvi=="740"
                || b_se.ma_dvi=="741"
                || b_se.ma_dvi=="743"
                || b_se.ma_dvi=="680"
                || b_se.ma_dvi=="681"
                || b_se.ma_dvi=="682"
                || b_se.ma_dvi=="683"
                || b_se.ma_dvi=="684"
                || b_se.ma_dvi=="685"
                || b_se.ma_dvi=="150"
                || b_se.ma_dvi=="260"
                || b_se.ma_dvi=="300"
                || b_se.ma_dvi=="360"
                || b_se.ma_dvi=="642"
                || b_se.ma_dvi=="320"
                || b_se.ma_dvi=="620"
                || b_se.ma_dvi=="470"
                || b_se.ma_dvi=="380"
                || b_se.ma_dvi=="390"
                || b_se.ma_dvi=="400"
                || b_se.ma_dvi=="401"
                || b_se.ma_dvi=="402"
                || b_se.ma_dvi=="290"
                || b_se.ma_dvi=="420"
                || b_se.ma_dvi=="430"
                || b_se.ma_dvi=="310"
                || b_se.ma_dvi=="450"
                || b_se.ma_dvi=="460"
                || b_se.ma_dvi=="190"
                || b_se.ma_dvi=="500"
                || b_se.ma_dvi=="330"
                || b_se.ma_dvi=="331"
                || b_se.ma_dvi=="332"
                || b_se.ma_dvi=="280"
                || b_se.ma_dvi=="340"
                || b_se.ma_dvi=="510"
                || b_se.ma_dvi=="850"
                || b_se.ma_dvi=="210"
                || b_se.ma_dvi=="900"
                || b_se.ma_dvi=="910"
                || b_se.ma_dvi=="920"
                || b_se.ma_dvi=="890"
                || b_se.ma_dvi=="580"
                || b_se.ma_dvi=="610"
                || b_se.ma_dvi=="510"
                || b_se.ma_dvi=="350"
                || b_se.ma_dvi=="351"
                || b_se.ma_dvi=="930"
                || b_se.ma_dvi=="130"
                || b_se.ma_dvi=="950"
                || b_se.ma_dvi=="490"
                || b_se.ma_dvi=="640"
                || b_se.ma_dvi=="641"
                || b_se.ma_dvi=="642"
                || b_se.ma_dvi=="520"
                || b_se.ma_dvi=="160"
                || b_se.ma_dvi=="170"
                || b_se.ma_dvi=="120"
                )
            {
                b_bk.Columns.Add("dthoai_gui", typeof(System.String));
                b_bk.Columns.Add("tien_thu", typeof(System.String));
                b_bk.Columns.Add("tien_cod", typeof(System.String));
                // ttdn and barcode are Int32 columns, so any value stored in them must convert to
                // an integer.
                b_bk.Columns.Add("ttdn", typeof(Int32));
                b_bk.Columns.Add("barcode", typeof(Int32));    

            }
            // For units "620" and "210" with b_so_cot 1, the layout is 0 to 5 base, 6 to 11, 12 to
            // 16, then loai_bp at 17 and sokien at 18, the indices the row loop writes for these
            // two units.
            if (b_se.ma_dvi=="620"||b_se.ma_dvi=="210")
            {
                b_bk.Columns.Add("loai_bp", typeof(System.String));
                b_bk.Columns.Add("sokien", typeof(Int32));    
            }
            // Unit "590" gets an extra Int32 column after the second block.
            if (b_se.ma_dvi=="590")
            {
                b_bk.Columns.Add("dthu", typeof(Int32));    
            }
            // These units get loai_bp, dvu and ngay_ht at the end of the table. The row loop fills
            // them by name, so their position does not matter.
            if (b_se.ma_dvi=="500"||b_se.ma_dvi=="650"||b_se.ma_dvi=="490"||b_se.ma_dvi=="640"||b_se.ma_dvi=="641"||b_se.ma_dvi=="642"||b_se.ma_dvi=="640"||b_se.ma_dvi=="641"||b_se.ma_dvi=="642")
            {
                b_bk.Columns.Add("loai_bp", typeof(System.String));
                b_bk.Columns.Add("dvu", typeof(System.String));
                b_bk.Columns.Add("ngay_ht", typeof(System.String));
                
            }
            // Builds one detail row per source row, in source order, so the header's row count
            // below equals the number of detail rows.
            int b_so_dong = b_dt.Rows.Count;
            for (int i = 0; i < b_so_dong; i++)
            {
                if (b_se.ma_dvi=="620")
                {
                    // Unit "620" writes a blank sokien back as "1" in the source table itself.
                    // b_dt is also the table passed to bang.Fn_TIM_TONG for tong_kien later, so
                    // blanks count as 1 there too.
                    if (b_dt.Rows[i]["sokien"].ToString()=="")
                    {
                        b_dt.Rows[i]["sokien"]="1";
                    }
                }
                DataRow b_dong = b_bk.NewRow();
                // The first column is a running number starting at 1, not copied from the source.
                // For the third source row it holds 3.
                b_dong[0] = i + 1;
                // Source columns 1 to 5 are copied by position, so the procedure must return
                // so_hieu, ma_kh, kluong, tinh and ghi_chu in that order after its first column.
                b_dong[1] = b_dt.Rows[i][1].ToString();
                b_dong[2] = b_dt.Rows[i][2].ToString();
                b_dong[3] = b_dt.Rows[i][3].ToString();
                b_dong[4] = b_dt.Rows[i][4].ToString();
                b_dong[5] = b_dt.Rows[i][5].ToString();
                // This check repeats the unit list used when the columns were added but does not
                // test b_so_cot. Indices 6 to 11 refer to bill_dtac through loai_thu only in the
                // layout built when b_so_cot is 1.
                if (b_se.ma_dvi=="200"||b_se.ma_dvi=="210"||b_se.ma_dvi=="230"||b_se.ma_dvi=="141"
                    ||b_se.ma_dvi=="148"||b_se.ma_dvi=="142"||
                    b_se.ma_dvi=="250" || b_se.ma_dvi == "251" 
                    || b_se.ma_dvi == "252" || b_se.ma_dvi == "253" || b_se.ma_dvi == "254" 
                    || b_se.ma_dvi == "255" || b_se.ma_dvi == "531" || b_se.ma_dvi == "530" 
                    || b_se.ma_dvi == "610" || b_se.ma_dvi == "611" || 
                    b_se.ma_dvi=="630" || b_se.ma_dvi=="631" || b_se.ma_dvi=="650" 
                    || b_se.ma_dvi == "260" || b_se.ma_dvi == "261" || b_se.ma_dvi == "262"
                    || b_se.ma_dvi=="570" || b_se.ma_dvi=="571" || b_se.ma_dvi=="572"||b_se.ma_dvi=="710"||b_se.ma_dvi=="720"

                    || b_se.ma_dvi=="650"
                    || b_se.ma_dvi=="590"
                    || b_se.ma_dvi=="730"
                    || b_se.ma_dvi=="740"
                    || b_se.ma_dvi=="741"
                    || b_se.ma_dvi=="743"
                    || b_se.ma_dvi=="680"
                    || b_se.ma_dvi=="681"
                    || b_se.ma_dvi=="682"
                    || b_se.ma_dvi=="683"
                    || b_se.ma_dvi=="684"
                    || b_se.ma_dvi=="685"
                    || b_se.ma_dvi=="150"
                    || b_se.ma_dvi=="260"
                    || b_se.ma_dvi=="300"
                    || b_se.ma_dvi=="460"
                    || b_se.ma_dvi=="360"
                    || b_se.ma_dvi=="642"
                    || b_se.ma_dvi=="320"
                    || b_se.ma_dvi=="620"
                    || b_se.ma_dvi=="470"
                    || b_se.ma_dvi=="380"
                    || b_se.ma_dvi=="390"
                    || b_se.ma_dvi=="400"
                    || b_se.ma_dvi=="401"
                    || b_se.ma_dvi=="402"
                    || b_se.ma_dvi=="290"
                    || b_se.ma_dvi=="420"
                    || b_se.ma_dvi=="430"
                    || b_se.ma_dvi=="460"
                    || b_se.ma_dvi=="310"
                    || b_se.ma_dvi=="450"
                    || b_se.ma_dvi=="190"
                    || b_se.ma_dvi=="500"
                    || b_se.ma_dvi=="330"
                    || b_se.ma_dvi=="331"
                    || b_se.ma_dvi=="332"
                    || b_se.ma_dvi=="280"
                    || b_se.ma_dvi=="340"
                    || b_se.ma_dvi=="510"
                    || b_se.ma_dvi=="660"
                    || b_se.ma_dvi=="460"
                    || b_se.ma_dvi=="850"
                    || b_se.ma_dvi=="210"
                    || b_se.ma_dvi=="900"
                    || b_se.ma_dvi=="920"
                    || b_se.ma_dvi=="580"
                    || b_se.ma_dvi=="890"
                    || b_se.ma_dvi=="510"
                    || b_se.ma_dvi=="350"
                    || b_se.ma_dvi=="351"
                    || b_se.ma_dvi=="930"
                    || b_se.ma_dvi=="130"
                    || b_se.ma_dvi=="950"
                    || b_se.ma_dvi=="490"
                    || b_se.ma_dvi=="640"
                    || b_se.ma_dvi=="641"
                    || b_se.ma_dvi=="642"
                    || b_se.ma_dvi=="650"
                    || b_se.ma_dvi=="520"
                    || b_se.ma_dvi=="160"
                    || b_se.ma_dvi=="170"
                    || b_se.ma_dvi=="120"
                    )
                {
                    
                    // Bill and address come by position from source columns 6 and 7. The four
                    // fields after them are read by column name.
                    b_dong[6] = b_dt.Rows[i][6].ToString();
                    b_dong[7] = b_dt.Rows[i][7].ToString();
                    b_dong[8] = b_dt.Rows[i]["ten_kh"].ToString();
                    b_dong[9] = b_dt.Rows[i]["ten_nnhan"].ToString();
                    b_dong[10] = b_dt.Rows[i]["dt_nnhan"].ToString();
                    b_dong[11] = b_dt.Rows[i]["loai_thu"].ToString();
                }
                // Fills dthoai_gui, tien_thu, tien_cod and ttdn at indices 12 to 15. Index 16
                // (barcode) is not written here and stays empty in the detail table.
                if (b_se.ma_dvi == "650"||b_se.ma_dvi=="710"||b_se.ma_dvi=="590"
                    || b_se.ma_dvi=="730"
                    || b_se.ma_dvi=="740"
                    || b_se.ma_dvi=="741"
                    || b_se.ma_dvi=="743"
                    || b_se.ma_dvi=="680"
                    || b_se.ma_dvi=="681"
                    || b_se.ma_dvi=="682"
                    || b_se.ma_dvi=="683"
                    || b_se.ma_dvi=="684"
                    || b_se.ma_dvi=="685"
                    || b_se.ma_dvi=="150"
                    || b_se.ma_dvi=="260"
                    || b_se.ma_dvi=="300"
                    || b_se.ma_dvi=="460"
                    || b_se.ma_dvi=="360"
                    || b_se.ma_dvi=="642"
                    || b_se.ma_dvi=="320"
                    || b_se.ma_dvi=="620"
                    || b_se.ma_dvi=="470"
                    || b_se.ma_dvi=="380"
                    || b_se.ma_dvi=="390"
                    || b_se.ma_dvi=="400"
                    || b_se.ma_dvi=="401"
                    || b_se.ma_dvi=="402"
                    || b_se.ma_dvi=="290"
                    || b_se.ma_dvi=="420"
                    || b_se.ma_dvi=="430"
                    || b_se.ma_dvi=="310"
                    || b_se.ma_dvi=="450"
                    || b_se.ma_dvi=="460"
                    || b_se.ma_dvi=="190"
                    || b_se.ma_dvi=="500"
                    || b_se.ma_dvi=="330"
                    || b_se.ma_dvi=="331"
                    || b_se.ma_dvi=="332"
                    || b_se.ma_dvi=="280"
                    || b_se.ma_dvi=="340"
                    || b_se.ma_dvi=="510"
                    || b_se.ma_dvi=="850"
                    || b_se.ma_dvi=="210"
                    || b_se.ma_dvi=="900"
                    || b_se.ma_dvi=="910"
                    || b_se.ma_dvi=="920"
                    || b_se.ma_dvi=="890"
                    || b_se.ma_dvi=="580"
                    || b_se.ma_dvi=="610"
                    || b_se.ma_dvi=="510"
                    || b_se.ma_dvi=="350"
                    || b_se.ma_dvi=="351"
                    || b_se.ma_dvi=="930"
                    || b_se.ma_dvi=="130"
                    || b_se.ma_dvi=="950"
                    || b_se.ma_dvi=="490"
                    || b_se.ma_dvi=="640"
                    || b_se.ma_dvi=="641"
                    || b_se.ma_dvi=="642"
                    || b_se.ma_dvi=="520"
                    || b_se.ma_dvi=="160"
                    || b_se.ma_dvi=="170"
                    || b_se.ma_dvi=="120"
                    )
                {
                    b_dong[12] = b_dt.Rows[i]["dthoai_gui"].ToString();
                    b_dong[13] = b_dt.Rows[i]["tien_thu"].ToString();
                    b_dong[14] = b_dt.Rows[i]["tien_cod"].ToString();
                    b_dong[15] = b_dt.Rows[i]["ttdn"].ToString();
                    // Worked layout for unit "620" with b_so_cot 1: index 17 is loai_bp and index
                    // 18 is sokien, taken from the source columns of the same names.
                    if (b_se.ma_dvi=="620"||b_se.ma_dvi=="210")
                    {
                        b_dong[17] = b_dt.Rows[i]["loai_bp"].ToString();
                        b_dong[18] = b_dt.Rows[i]["sokien"].ToString();
                    }
                    if (b_se.ma_dvi=="590")
                    {
                        b_dong[17] = b_dt.Rows[i]["loai_bp"].ToString();
                    }
                }
                // Unit "590" writes source column dthu into index 18.
                if (b_se.ma_dvi=="590")
                {
                    b_dong[18] = b_dt.Rows[i]["dthu"].ToString();
                }
                // Filled by column name, so these three values go to the columns added for this
                // unit group wherever they sit.
                if (b_se.ma_dvi=="500"||b_se.ma_dvi=="490"||b_se.ma_dvi=="650"||b_se.ma_dvi=="640"||b_se.ma_dvi=="641"||b_se.ma_dvi=="642")
                {
                    b_dong["loai_bp"] = b_dt.Rows[i]["loai_bp"].ToString();
                    b_dong["dvu"] = b_dt.Rows[i]["dvu"].ToString();
                    b_dong["ngay_ht"] = b_dt.Rows[i]["ngay_ht"].ToString();
                }
                // Each row is added and AcceptChanges is called right away, so the table has no
                // pending changes when it is copied below.
                b_bk.Rows.Add(b_dong);
                // Committing inside the loop gives the same end state as one call after the loop,
                // but repeats the work once per row.
                b_bk.AcceptChanges();
            }
            // Four outcomes: unit "560", units "740"/"741"/"743" with template index 1, and unit
            // "300" with template index 1 print from the raw procedure table b_dt. Every other
            // case prints the reshaped b_bk.
            if (b_se.ma_dvi=="560")
            {
                for(int i=0;i<b_dt.Rows.Count;i++)
                {
                    // Overwrites the source's first column with a running number as text, the same
                    // numbering b_bk gets in its stt column.
                    b_dt.Rows[i][0]=(i+1).ToString();
                }
                // Copy gives a separate table, so adding it to b_ds_in does not attach b_dt itself
                // to a second DataSet.
                b_dt_bk = b_dt.Copy();
            }
            else if ((b_se.ma_dvi=="740"||b_se.ma_dvi=="741"||b_se.ma_dvi=="743")&& dr_mau.SelectedIndex==1)
            {
                for(int i=0;i<b_dt.Rows.Count;i++)
                {
                    // Wraps each so_hieu in asterisks, e.g. AB123 becomes *AB123*. This runs after
                    // the detail loop, so b_bk keeps the plain value; this path uses b_dt, so the
                    // report gets the wrapped one.
                    b_dt.Rows[i]["so_hieu"]="*"+b_dt.Rows[i]["so_hieu"].ToString()+"*";
                }
                b_dt_bk = b_dt.Copy();
            }
            else if (b_se.ma_dvi=="300" &&dr_mau.SelectedIndex==1)
            {
                // Adds a text barcode column to the source table rather than changing so_hieu, so
                // both the plain and the wrapped value reach the template.
                b_dt.Columns.Add("barcode",typeof(System.String));
                int i=0;
                while (i<b_dt.Rows.Count)
                {
                    try
                    {
                        // A failure on one row is swallowed, and that row's barcode stays empty
                        // while the loop goes on.
                        b_dt.Rows[i]["barcode"]="*"+b_dt.Rows[i]["so_hieu"].ToString()+"*";    
                    }
                    catch{}
                    
                    i++;
                }
                b_dt_bk = b_dt.Copy();
            }
            else
                b_dt_bk = b_bk.Copy();

            // The template looks up the detail data by the table name "BK".
            b_dt_bk.TableName = "BK";
            b_ds_in.Tables.Add(b_dt_bk);
            // The partner code typed on the form becomes the header's tinh value and, in the
            // extended header, its dtac value.
            string b_dtac = ma_dtac.Text; 
            DataTable b_ch = new DataTable();
            // The header table "CH" always has exactly one row, holding titles, totals and fields
            // that apply to the whole listing.
            b_ch.TableName = "CH";
            b_ch.Columns.Add("tinh", typeof(System.String));
            b_ch.Columns.Add("tong", typeof(System.String));
            b_ch.Columns.Add("ngay_ht", typeof(System.String));
            b_ch.Columns.Add("ten_dvi", typeof(System.String));
            b_ch.Columns.Add("ten_bc", typeof(System.String));
            // For units "200" and "210", nv_phat takes index 5, which moves every later positional
            // header index up by one.
            if(b_se.ma_dvi=="200"||b_se.ma_dvi=="210")
            {
                b_ch.Columns.Add("nv_phat", typeof(System.String));
            }
            // The extended header columns are added only for the listed units when b_so_cot is 1,
            // in the same order as the positional writes further down.
            if ((b_se.ma_dvi == "560"|| b_se.ma_dvi == "141" ||b_se.ma_dvi=="230"
                || b_se.ma_dvi == "148" ||b_se.ma_dvi == "142"|| 
                b_se.ma_dvi == "250" || 
                b_se.ma_dvi == "251" || b_se.ma_dvi == "252" || b_se.ma_dvi == "253" || b_se.ma_dvi == "254" || b_se.ma_dvi == "255" || b_se.ma_dvi == "531" 
                || b_se.ma_dvi == "530" || b_se.ma_dvi == "610" || b_se.ma_dvi == "611" || 
                b_se.ma_dvi=="630" || b_se.ma_dvi=="631" || b_se.ma_dvi=="650" 
                || b_se.ma_dvi == "260" || b_se.ma_dvi == "261" || b_se.ma_dvi == "262" 
                || b_se.ma_dvi == "570" || b_se.ma_dvi == "571" || b_se.ma_dvi == "572"||b_se.ma_dvi=="710"||b_se.ma_dvi=="720"

                || b_se.ma_dvi=="650"
                || b_se.ma_dvi=="590"
                || b_se.ma_dvi=="730"
                || b_se.ma_dvi=="740"
                || b_se.ma_dvi=="741"
                || b_se.ma_dvi=="743"
                || b_se.ma_dvi=="680"
                || b_se.ma_dvi=="681"
                || b_se.ma_dvi=="682"
                || b_se.ma_dvi=="683"
                || b_se.ma_dvi=="684"
                || b_se.ma_dvi=="685"
                || b_se.ma_dvi=="150"
                || b_se.ma_dvi=="260"
                || b_se.ma_dvi=="300"
                || b_se.ma_dvi=="460"
                || b_se.ma_dvi=="360"
                || b_se.ma_dvi=="300"
                || b_se.ma_dvi=="642"
                || b_se.ma_dvi=="320"
                || b_se.ma_dvi=="620"
                || b_se.ma_dvi=="470"
                || b_se.ma_dvi=="380"
                || b_se.ma_dvi=="390"
                || b_se.ma_dvi=="400"
                || b_se.ma_dvi=="401"
                || b_se.ma_dvi=="402"
                || b_se.ma_dvi=="290"
                || b_se.ma_dvi=="420"
                || b_se.ma_dvi=="430"
                || b_se.ma_dvi=="310"
                || b_se.ma_dvi=="450"
                || b_se.ma_dvi=="460"
                || b_se.ma_dvi=="190"
                || b_se.ma_dvi=="500"
                || b_se.ma_dvi=="330"
                || b_se.ma_dvi=="331"
                || b_se.ma_dvi=="332"
                || b_se.ma_dvi=="280"
                || b_se.ma_dvi=="340"
                || b_se.ma_dvi=="510"
                || b_se.ma_dvi=="660"
                || b_se.ma_dvi=="460"
                || b_se.ma_dvi=="850"
                || b_se.ma_dvi=="210"
                || b_se.ma_dvi=="920"
                || b_se.ma_dvi=="900"
                || b_se.ma_dvi=="910"
                || b_se.ma_dvi=="890"
                || b_se.ma_dvi=="510"
                || b_se.ma_dvi=="350"
                || b_se.ma_dvi=="351"
                || b_se.ma_dvi=="930"
                || b_se.ma_dvi=="130"
                || b_se.ma_dvi=="950"
                || b_se.ma_dvi=="490"
                || b_se.ma_dvi=="640"
                || b_se.ma_dvi=="641"
                || b_se.ma_dvi=="642"
                || b_se.ma_dvi=="650"
                || b_se.ma_dvi=="520"
                || b_se.ma_dvi=="160"
                || b_se.ma_dvi=="170"
                || b_se.ma_dvi=="120"
                ) && b_so_cot==1)
            {
            
                b_ch.Columns.Add("so_bke", typeof(System.String));
                b_ch.Columns.Add("tong_kl", typeof(System.String));
                b_ch.Columns.Add("tong_sl", typeof(System.String));
                b_ch.Columns.Add("dtac", typeof(System.String));
                b_ch.Columns.Add("barcode", typeof(System.String));
                // Unit "620" gets two more totals after barcode, at indices 10 and 11 when nv_phat
                // is not present.
                if (b_se.ma_dvi=="620")
                {
                    b_ch.Columns.Add("tong_cod", typeof(System.String));
                    b_ch.Columns.Add("tong_kien", typeof(System.String));    
                }
            }
            // These three columns are always added last and are always filled by name, so their
            // position does not matter.
            b_ch.Columns.Add("ten_bke", typeof(System.String));
            b_ch.Columns.Add("ngay_dk_den", typeof(System.String));
            b_ch.Columns.Add("nsd", typeof(System.String));
            // Unit "210" gets four columns that are filled from the procedure's third result
            // table.
            if (b_se.ma_dvi=="210")
            {
                b_ch.Columns.Add("bill_cod", typeof(Int32));
                b_ch.Columns.Add("bill_ht", typeof(Int32));
                b_ch.Columns.Add("bill_th", typeof(Int32));
                b_ch.Columns.Add("kvuc_bta", typeof(System.String));
                
            }
            // Adds the single header row. Indices 0 to 4 are the same for every unit.
            b_ch.Rows.Add();
            b_ch.Rows[0][0] = b_dtac;
            // The total count is the number of source rows, which is also the number of detail
            // rows.
            b_ch.Rows[0][1] = b_dt.Rows.Count;
            b_ch.Rows[0][2] = this.ngay_ht.Text;
            b_ch.Rows[0][3] = b_se.ten_dvi;
            // The default report title, replaced below for units "330" and "331".
            b_ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                // For these two units the title comes from ten_nsd in the first row of result
                // table 1. If that table, row or column is missing, the error is ignored and the
                // default title stays.
                if (b_se.ma_dvi=="330"||b_se.ma_dvi=="331")
                {
                    b_ch.Rows[0][4] = b_ds.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch{}

            // Close to the list used when the header columns were added, so a unit in that list
            // but not in this one gets the extra columns left empty.
            if ((b_se.ma_dvi == "560"|| b_se.ma_dvi == "141" ||b_se.ma_dvi=="230"||b_se.ma_dvi == "142" ||b_se.ma_dvi == "148"|| 
                b_se.ma_dvi == "251" || 
                b_se.ma_dvi == "250" || 
                b_se.ma_dvi == "252" || b_se.ma_dvi == "253" || b_se.ma_dvi == "254" || b_se.ma_dvi == "255" || b_se.ma_dvi == "530" || b_se.ma_dvi == "531" 
                || b_se.ma_dvi == "610" || b_se.ma_dvi == "611" || 
                b_se.ma_dvi=="630" || b_se.ma_dvi=="631" || b_se.ma_dvi=="650" 
                || b_se.ma_dvi == "260" || b_se.ma_dvi == "261" || b_se.ma_dvi == "262" 
                || b_se.ma_dvi == "570" || b_se.ma_dvi == "571" || b_se.ma_dvi == "572"||b_se.ma_dvi=="720"
                || b_se.ma_dvi=="650"
                || b_se.ma_dvi=="590"
                || b_se.ma_dvi=="730"
                || b_se.ma_dvi=="740"
                || b_se.ma_dvi=="741"
                || b_se.ma_dvi=="743"
                || b_se.ma_dvi=="680"
                || b_se.ma_dvi=="681"
                || b_se.ma_dvi=="682"
                || b_se.ma_dvi=="683"
                || b_se.ma_dvi=="684"
                || b_se.ma_dvi=="685"
                || b_se.ma_dvi=="150"
                || b_se.ma_dvi=="260"
                || b_se.ma_dvi=="300"
                || b_se.ma_dvi=="460"
                || b_se.ma_dvi=="360"
                || b_se.ma_dvi=="642"
                || b_se.ma_dvi=="320"
                || b_se.ma_dvi=="620"
                || b_se.ma_dvi=="470"
                || b_se.ma_dvi=="380"
                || b_se.ma_dvi=="390"
                || b_se.ma_dvi=="400"
                || b_se.ma_dvi=="401"
                || b_se.ma_dvi=="402"
                || b_se.ma_dvi=="290"
                || b_se.ma_dvi=="420"
                || b_se.ma_dvi=="430"
                || b_se.ma_dvi=="310"
                || b_se.ma_dvi=="450"
                || b_se.ma_dvi=="190"
                || b_se.ma_dvi=="500"
                || b_se.ma_dvi=="330"
                || b_se.ma_dvi=="331"
                || b_se.ma_dvi=="332"
                || b_se.ma_dvi=="280"
                || b_se.ma_dvi=="340"
                || b_se.ma_dvi=="660"
                || b_se.ma_dvi=="460"
                || b_se.ma_dvi=="850"
                || b_se.ma_dvi=="210"
                || b_se.ma_dvi=="900"
                || b_se.ma_dvi=="920"
                || b_se.ma_dvi=="910"
                || b_se.ma_dvi=="890"
                || b_se.ma_dvi=="510"
                || b_se.ma_dvi=="350"
                || b_se.ma_dvi=="351"
                || b_se.ma_dvi=="930"
                || b_se.ma_dvi=="130"
                || b_se.ma_dvi=="950"
                || b_se.ma_dvi=="490"
                || b_se.ma_dvi=="640"
                || b_se.ma_dvi=="641"
                || b_se.ma_dvi=="642"
                || b_se.ma_dvi=="650"
                || b_se.ma_dvi=="520"
                || b_se.ma_dvi=="160"
                || b_se.ma_dvi=="170"
                || b_se.ma_dvi=="120"
                ) && b_so_cot==1)
            {
                // Positional fill for the extended header. For unit "620": 5 so_bke, 6 tong_kl, 7
                // tong_sl, 8 dtac, 9 barcode, 10 tong_cod, 11 tong_kien.
                b_ch.Rows[0][5] = b_so_bke;
                // Weight total is the value bang.Fn_TIM_TONG returns for column kluong of the
                // source table.
                b_ch.Rows[0][6] = bang.Fn_TIM_TONG(b_dt,"kluong");
                b_ch.Rows[0][7] = b_dt.Rows.Count;
                try
                {
                    b_ch.Rows[0][8] = b_dtac;
                    // The listing number is wrapped in asterisks like the detail barcodes, e.g.
                    // 0457 becomes *0457*. If either of these two writes fails, the error is
                    // ignored and the value is left empty.
                    b_ch.Rows[0][9] = "*"+b_so_bke+"*";
                }
                catch{}
                if (b_se.ma_dvi=="620")
                {
                    // Uses b_dt, where blank sokien values were already set to "1" in the detail
                    // loop.
                    b_ch.Rows[0][10] = bang.Fn_TIM_TONG(b_dt,"tien_cod");
                    b_ch.Rows[0][11] = bang.Fn_TIM_TONG(b_dt,"sokien");    
                }
            }

            // Filled by name, so these values land correctly however many optional header columns
            // came before them.
            b_ch.Rows[0]["ten_bke"] = this.ten_ctu.Text;
            b_ch.Rows[0]["ngay_dk_den"] = b_ngay_den;
            try
            {
                // The user field is taken from the first detail row. If the procedure has no nsd
                // column, the error is ignored and the field stays empty.
                b_ch.Rows[0]["nsd"] = b_dt.Rows[0]["nsd"].ToString();
            }
            catch{}
            // Reads result table 2 with no error handling. bill_cod, bill_ht and bill_th are Int32
            // columns, so their text must convert to an integer or the assignment throws.
            if (b_se.ma_dvi=="210")
            {
                b_ch.Rows[0]["bill_cod"] = b_ds.Tables[2].Rows[0]["bill_cod"].ToString();
                b_ch.Rows[0]["bill_ht"] = b_ds.Tables[2].Rows[0]["bill_ht"].ToString();
                b_ch.Rows[0]["bill_th"] = b_ds.Tables[2].Rows[0]["bill_th"].ToString();
                b_ch.Rows[0]["kvuc_bta"] = b_ds.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            // The output DataSet now holds "BK" followed by "CH".
            b_ds_in.Tables.Add(b_ch);
                // Template name starts from a fixed default. The lookup below replaces it only if
                // the query succeeds and returns at least one row.
                b_ten_mau = "bd3_dtac";
                try
                {
                    // Any failure in the lookup, including an empty result, is ignored and leaves
                    // the default name.
                    DataTable b_kieu = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                    b_ten_mau = b_kieu.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                // The suffix is added only while dr_mau is visible. With index 2 selected,
                // "bd3_dtac" becomes "bd3_dtac_2", and index 0 leaves the name unchanged.
                if (dr_mau.Visible)
                {
                    try
                    {
                        string b_mau = dr_mau.SelectedIndex.ToString();
                        if (b_mau!="0")
                        {
                            b_ten_mau+="_"+b_mau;
                        }
                    }
                    catch {}
                }
               
                // b_file is passed by reference, so the Excel helpers can set the output file
                // path.
                b_file = "";
                // "E" exports to Excel through the .xml template into the "output/" folder.
                if (b_kieu_in == "E")//luu ra excel
                {
                    try
                    {
                        // x and y default to 0. If ten_db parses but ten_dbo does not, x keeps its
                        // parsed value and y stays 0.
                        float x = 0, y = 0;
                        try { x = float.Parse(b_se.ten_db); y = float.Parse(b_se.ten_dbo); }
                        catch { }
                        // Errors from the export are shown to the user. The method then ends
                        // normally without a preview.
                        c_excelmau.InputExcel(b_ds_in, b_ten_mau + ".xml", "output/", ref b_file, b_se.ten_sv, x, y, 0, 0);
                    }
                    catch (Exception excel)
                    {
                        MessageBox.Show(excel.Message);
                    }
                }
                else if (b_kieu_in == "I")// in luon
                {
                    // "I" prints right away, using the same template, folder and x/y rule as the
                    // export.
                    try
                    {
                        float x = 0, y = 0;
                        try { x = float.Parse(b_se.ten_db); y = float.Parse(b_se.ten_dbo); }
                        catch { }
                        c_excelmau.PrintExcel(b_ds_in, b_ten_mau + ".xml", "output/", ref b_file, b_se.ten_sv, x, y, 0, 0);
                    }
                    catch (Exception excel)
                    {
                        MessageBox.Show(excel.Message);
                    }
                }
                else// xem truoc
                {
                    // Any other b_kieu_in, including null, opens a preview form with the .rpt
                    // template of the same name and the same DataSet.
                    BC_KT f = new BC_KT(b_ds_in, b_ten_mau + ".rpt", "");
                    f.Show();
                }
        }
    }
}
