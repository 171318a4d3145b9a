using System;
using System.Data;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    partial class bke_di_920
    {
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            Cthuvien.se.se_nsd v = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet ds_kh = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_in = new DataTable();
            string ten = ten_ctu.Text;
            string ngaygui = ngay_dk_den.Text;
            object[] _p = new object[] { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                string sql = "CPN_DTAC_BK_CT";
                if (v.ma_dvi == "210")
                {
                    sql = "CPN_DTAC_BK_CT_210";
                    string idx = dr_mau.SelectedIndex.ToString();
                    if(idx != "0")
                    {
                        sql = "CPN_DTAC_BK_CT_211";
                    }
                   
                }
                ds_kh = Cthuvien.dbsql.Fds_LKE(_p, sql);
                dt = ds_kh.Tables[0];
                if (dt.Rows.Count == 0)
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
            // tiêu để cot
            DataTable dt_tmp = new DataTable();
            dt_tmp.Columns.Add("stt", typeof(string));
            dt_tmp.Columns.Add("so_hieu", typeof(string));
            dt_tmp.Columns.Add("ma_kh", typeof(string));
            dt_tmp.Columns.Add("kluong", typeof(string));
            dt_tmp.Columns.Add("tinh", typeof(string));
            dt_tmp.Columns.Add("ghi_chu", typeof(string));
            if ((v.ma_dvi == "200" || v.ma_dvi == "141" || v.ma_dvi == "148" || v.ma_dvi == "142" || v.ma_dvi == "210" || v.ma_dvi == "230" || v.ma_dvi == "250" || v.ma_dvi == "251" || v.ma_dvi == "252" || v.ma_dvi == "253" || v.ma_dvi == "254" || v.ma_dvi == "255" || v.ma_dvi == "530" || v.ma_dvi == "531" || v.ma_dvi == "610" || v.ma_dvi == "611" || v.ma_dvi == "630" || v.ma_dvi == "631" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "260" || v.ma_dvi == "261" || v.ma_dvi == "262" || v.ma_dvi == "570" || v.ma_dvi == "571" || v.ma_dvi == "572" || v.ma_dvi == "710" || v.ma_dvi == "550" || v.ma_dvi == "550" || v.ma_dvi == "720" || v.ma_dvi == "590" || v.ma_dvi == "730" || v.ma_dvi == "740" || v.ma_dvi == "741" || v.ma_dvi == "743" || v.ma_dvi == "680" || v.ma_dvi == "681" || v.ma_dvi == "682" || v.ma_dvi == "683" || v.ma_dvi == "684" || v.ma_dvi == "685" || v.ma_dvi == "150" || v.ma_dvi == "260" || v.ma_dvi == "300" || v.ma_dvi == "460" || v.ma_dvi == "360" || v.ma_dvi == "642" || v.ma_dvi == "320" || v.ma_dvi == "340" || v.ma_dvi == "620" || v.ma_dvi == "470" || v.ma_dvi == "380" || v.ma_dvi == "390" || v.ma_dvi == "400" || v.ma_dvi == "401" || v.ma_dvi == "402" || v.ma_dvi == "290" || v.ma_dvi == "420" || v.ma_dvi == "430" || v.ma_dvi == "310" || v.ma_dvi == "450" || v.ma_dvi == "460" || v.ma_dvi == "190" || v.ma_dvi == "500" || v.ma_dvi == "460" || v.ma_dvi == "330" || v.ma_dvi == "331" || v.ma_dvi == "332" || v.ma_dvi == "280" || v.ma_dvi == "510" || v.ma_dvi == "660" || v.ma_dvi == "460" || v.ma_dvi == "850" || v.ma_dvi == "210" || v.ma_dvi == "900" || v.ma_dvi == "910" || v.ma_dvi == "920" || v.ma_dvi == "890" || v.ma_dvi == "580" || v.ma_dvi == "610" || v.ma_dvi == "510" || v.ma_dvi == "350" || v.ma_dvi == "351" || v.ma_dvi == "190" || v.ma_dvi == "930" || v.ma_dvi == "130" || v.ma_dvi == "950" || v.ma_dvi == "490" || v.ma_dvi == "640" || v.ma_dvi == "641" || v.ma_dvi == "642" || v.ma_dvi == "643" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "520" || v.ma_dvi == "160" || v.ma_dvi == "170" || v.ma_dvi == "120" || v.ma_dvi == "710" || v.ma_dvi == "550" || v.ma_dvi == "990" || v.ma_dvi == "802" || v.ma_dvi == "804" || v.ma_dvi == "803" || b_kieu_cty == "740" || v.ma_dvi == "750" || v.ma_dvi == "780" || v.ma_dvi == "700" || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842" || v.ma_dvi =="860" || v.ma_dvi =="861") && b_so_cot == 1)
            {
                dt_tmp.Columns.Add("bill_dtac", typeof(string));
                dt_tmp.Columns.Add("dchi", typeof(string));
                dt_tmp.Columns.Add("ten_kh", typeof(string));
                dt_tmp.Columns.Add("ten_nnhan", typeof(string));
                dt_tmp.Columns.Add("dt_nnhan", typeof(string));
                dt_tmp.Columns.Add("loai_thu", typeof(string));
            }
            if (v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "710" || v.ma_dvi == "550" || v.ma_dvi == "590" || v.ma_dvi == "730" || v.ma_dvi == "740" || v.ma_dvi == "741" || v.ma_dvi == "743" || v.ma_dvi == "680" || v.ma_dvi == "681" || v.ma_dvi == "682" || v.ma_dvi == "683" || v.ma_dvi == "684" || v.ma_dvi == "685" || v.ma_dvi == "150" || v.ma_dvi == "260" || v.ma_dvi == "300" || v.ma_dvi == "360" || v.ma_dvi == "642" || v.ma_dvi == "320" || v.ma_dvi == "620" || v.ma_dvi == "470" || v.ma_dvi == "380" || v.ma_dvi == "390" || v.ma_dvi == "400" || v.ma_dvi == "401" || v.ma_dvi == "402" || v.ma_dvi == "290" || v.ma_dvi == "420" || v.ma_dvi == "430" || v.ma_dvi == "310" || v.ma_dvi == "450" || v.ma_dvi == "460" || v.ma_dvi == "190" || v.ma_dvi == "500" || v.ma_dvi == "330" || v.ma_dvi == "331" || v.ma_dvi == "332" || v.ma_dvi == "280" || v.ma_dvi == "340" || v.ma_dvi == "510" || v.ma_dvi == "850" || v.ma_dvi == "210" || v.ma_dvi == "900" || v.ma_dvi == "910" || v.ma_dvi == "920" || v.ma_dvi == "890" || v.ma_dvi == "580" || v.ma_dvi == "610" || v.ma_dvi == "510" || v.ma_dvi == "350" || v.ma_dvi == "351" || v.ma_dvi == "190" || v.ma_dvi == "930" || v.ma_dvi == "130" || v.ma_dvi == "950" || v.ma_dvi == "490" || v.ma_dvi == "640" || v.ma_dvi == "641" || v.ma_dvi == "642" || v.ma_dvi == "643" || v.ma_dvi == "520" || v.ma_dvi == "160" || v.ma_dvi == "170" || v.ma_dvi == "120" || v.ma_dvi == "710" || v.ma_dvi == "550" || v.ma_dvi == "990" || v.ma_dvi == "80" || v.ma_dvi == "803" || v.ma_dvi == "804" || b_kieu_cty == "740" || v.ma_dvi == "860" || v.ma_dvi == "861" || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842")
            {
                dt_tmp.Columns.Add("dthoai_gui", typeof(string));
                dt_tmp.Columns.Add("tien_thu", typeof(string));
                dt_tmp.Columns.Add("tien_cod", typeof(string));
                dt_tmp.Columns.Add("ttdn", typeof(int));
                dt_tmp.Columns.Add("barcode", typeof(int));
            }
            if (v.ma_dvi == "620" || v.ma_dvi == "210" || v.ma_dvi == "120" || v.ma_dvi == "860" || v.ma_dvi == "861" || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842")
            {
                dt_tmp.Columns.Add("loai_bp", typeof(string));
                dt_tmp.Columns.Add("sokien", typeof(int));
            }
            if (v.ma_dvi == "590")
            {
                dt_tmp.Columns.Add("dthu", typeof(int));
            }
            if (v.ma_dvi == "500" || v.ma_dvi == "490" || v.ma_dvi == "640" || v.ma_dvi == "641" || v.ma_dvi == "642" || v.ma_dvi ==  "650" || v.ma_dvi == "651" || v.ma_dvi == "640" || v.ma_dvi == "641" || v.ma_dvi == "642" || v.ma_dvi == "643")
            {
                dt_tmp.Columns.Add("loai_bp", typeof(string));
                dt_tmp.Columns.Add("dvu", typeof(string));
                dt_tmp.Columns.Add("ngay_ht", typeof(string));
            }

            if (v.ma_dvi == "300" || v.ma_dvi == "990")
            {
                dt_tmp.Columns.Add("quan_huyen", typeof(string));
            }
            if (v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842")
            {
                dt_tmp.Columns.Add("cty_nhan", typeof(string));
            }
            int n = dt.Rows.Count;
            for (int i = 0; i < n; i++)
            {
                if (v.ma_dvi == "620" || v.ma_dvi == "210" || v.ma_dvi == "120")
                {
                    if (dt.Rows[i]["sokien"].ToString() == "")
                    {
                        dt.Rows[i]["sokien"] = "1";
                    }
                }
                #region
                DataRow row = dt_tmp.NewRow();
                row[0] = (i + 1);
                if (v.ma_dvi == "300" || v.ma_dvi == "990")
                {
                    row["quan_huyen"] = dt.Rows[i]["quan_huyen"].ToString();
                }
                row[1] = dt.Rows[i][1].ToString();
                row[2] = dt.Rows[i][2].ToString();
                row[3] = dt.Rows[i][3].ToString();
                row[4] = dt.Rows[i][4].ToString();
                row[5] = dt.Rows[i][5].ToString();
                if (v.ma_dvi == "200" || v.ma_dvi == "210" || v.ma_dvi == "230" || v.ma_dvi == "141" || v.ma_dvi == "148" || v.ma_dvi == "142" || v.ma_dvi == "250" || v.ma_dvi == "251" || v.ma_dvi == "252" || v.ma_dvi == "253" || v.ma_dvi == "254" || v.ma_dvi == "255" || v.ma_dvi == "531" || v.ma_dvi == "530" || v.ma_dvi == "610" || v.ma_dvi == "611" || v.ma_dvi == "630" || v.ma_dvi == "631" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "260" || v.ma_dvi == "261" || v.ma_dvi == "262" || v.ma_dvi == "570" || v.ma_dvi == "571" || v.ma_dvi == "572" || v.ma_dvi == "710" || v.ma_dvi == "550" || v.ma_dvi == "720" || v.ma_dvi == "590" || v.ma_dvi == "730" || v.ma_dvi == "740" || v.ma_dvi == "741" || v.ma_dvi == "743" || v.ma_dvi == "680" || v.ma_dvi == "681" || v.ma_dvi == "682" || v.ma_dvi == "683" || v.ma_dvi == "684" || v.ma_dvi == "685" || v.ma_dvi == "150" || v.ma_dvi == "260" || v.ma_dvi == "300" || v.ma_dvi == "460" || v.ma_dvi == "360" || v.ma_dvi == "642" || v.ma_dvi == "320" || v.ma_dvi == "620" || v.ma_dvi == "470" || v.ma_dvi == "380" || v.ma_dvi == "390" || v.ma_dvi == "400" || v.ma_dvi == "401" || v.ma_dvi == "402" || v.ma_dvi == "290" || v.ma_dvi == "420" || v.ma_dvi == "430" || v.ma_dvi == "460" || v.ma_dvi == "310" || v.ma_dvi == "450" || v.ma_dvi == "190" || v.ma_dvi == "500" || v.ma_dvi == "330" || v.ma_dvi == "331" || v.ma_dvi == "332" || v.ma_dvi == "280" || v.ma_dvi == "340" || v.ma_dvi == "510" || v.ma_dvi == "660" || v.ma_dvi == "460" || v.ma_dvi == "850" || v.ma_dvi == "210" || v.ma_dvi == "900" || v.ma_dvi == "920" || v.ma_dvi == "580" || v.ma_dvi == "890" || v.ma_dvi == "510" || v.ma_dvi == "350" || v.ma_dvi == "351" || v.ma_dvi == "930" || v.ma_dvi == "130" || v.ma_dvi == "950" || v.ma_dvi == "490" || v.ma_dvi == "640" || v.ma_dvi == "641" || v.ma_dvi == "642" || v.ma_dvi == "643" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "520" || v.ma_dvi == "160" || v.ma_dvi == "170" || v.ma_dvi == "120" || v.ma_dvi == "710" || v.ma_dvi == "550" || v.ma_dvi == "990" || v.ma_dvi == "803" || v.ma_dvi == "802" || v.ma_dvi == "804" || b_kieu_cty == "740" || v.ma_dvi == "750" || v.ma_dvi == "780" || v.ma_dvi == "700" || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842" ||v.ma_dvi =="860" || v.ma_dvi =="861")
                {
                    row[6] = dt.Rows[i][6].ToString();
                    row[7] = dt.Rows[i][7].ToString();
                    row[8] = dt.Rows[i]["ten_kh"].ToString();
                    row[9] = dt.Rows[i]["ten_nnhan"].ToString();
                    row[10] = dt.Rows[i]["dt_nnhan"].ToString();
                    row[11] = dt.Rows[i]["loai_thu"].ToString();
                }
                if (v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "710" || v.ma_dvi == "550" || v.ma_dvi == "590" || v.ma_dvi == "730" || v.ma_dvi == "740" || v.ma_dvi == "741" || v.ma_dvi == "743" || v.ma_dvi == "680" || v.ma_dvi == "681" || v.ma_dvi == "682" || v.ma_dvi == "683" || v.ma_dvi == "684" || v.ma_dvi == "685" || v.ma_dvi == "150" || v.ma_dvi == "260" || v.ma_dvi == "300" || v.ma_dvi == "460" || v.ma_dvi == "360" || v.ma_dvi == "642" || v.ma_dvi == "320" || v.ma_dvi == "620" || v.ma_dvi == "470" || v.ma_dvi == "380" || v.ma_dvi == "390" || v.ma_dvi == "400" || v.ma_dvi == "401" || v.ma_dvi == "402" || v.ma_dvi == "290" || v.ma_dvi == "420" || v.ma_dvi == "430" || v.ma_dvi == "310" || v.ma_dvi == "450" || v.ma_dvi == "460" || v.ma_dvi == "190" || v.ma_dvi == "500" || v.ma_dvi == "330" || v.ma_dvi == "331" || v.ma_dvi == "332" || v.ma_dvi == "280" || v.ma_dvi == "340" || v.ma_dvi == "510" || v.ma_dvi == "850" || v.ma_dvi == "210" || v.ma_dvi == "900" || v.ma_dvi == "910" || v.ma_dvi == "920" || v.ma_dvi == "890" || v.ma_dvi == "580" || v.ma_dvi == "610" || v.ma_dvi == "510" || v.ma_dvi == "350" || v.ma_dvi == "351" || v.ma_dvi == "930" || v.ma_dvi == "130" || v.ma_dvi == "950" || v.ma_dvi == "490" || v.ma_dvi == "640" || v.ma_dvi == "641" || v.ma_dvi == "642" || v.ma_dvi == "643" || v.ma_dvi == "520" || v.ma_dvi == "160" || v.ma_dvi == "170" || v.ma_dvi == "120" || v.ma_dvi == "710" || v.ma_dvi == "550" || v.ma_dvi == "990" || b_kieu_cty == "740" || v.ma_dvi == "860" || v.ma_dvi == "861" || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842")
                {
                    row[12] = dt.Rows[i]["dthoai_gui"].ToString();
                    row[13] = dt.Rows[i]["tien_thu"].ToString();
                    row[14] = dt.Rows[i]["tien_cod"].ToString();
                    row[15] = dt.Rows[i]["ttdn"].ToString();
                    if (v.ma_dvi == "620" || v.ma_dvi == "210" || v.ma_dvi == "120")
                    {
                        row[17] = dt.Rows[i]["loai_bp"].ToString();
                        row[18] = dt.Rows[i]["sokien"].ToString();
                    }
                    if (v.ma_dvi == "590")
                    {
                        row[17] = dt.Rows[i]["loai_bp"].ToString();
                    }
                }
                if (v.ma_dvi == "590")
                {
                    row[18] = dt.Rows[i]["dthu"].ToString();
                }
                if (v.ma_dvi == "500" || v.ma_dvi == "490" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "640" || v.ma_dvi == "641" || v.ma_dvi == "642" || v.ma_dvi == "643")
                {
                    row["loai_bp"] = dt.Rows[i]["loai_bp"].ToString();
                    row["dvu"] = dt.Rows[i]["dvu"].ToString();
                    row["ngay_ht"] = dt.Rows[i]["ngay_ht"].ToString();
                }
                if (v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842")
                {
                    try
                    {
                        row["cty_nhan"] = dt.Rows[i]["cty_nhan"].ToString();
                    }
                    catch { }
                }
                #endregion
                dt_tmp.Rows.Add(row);
                dt_tmp.AcceptChanges();
            }
            if (v.ma_dvi == "560")
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i][0] = (i + 1).ToString();
                }
                dt_in = dt.Copy();
            }
            else if ((v.ma_dvi == "740" || v.ma_dvi == "741" || v.ma_dvi == "743") && dr_mau.SelectedIndex == 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["so_hieu"] = "*" + dt.Rows[i]["so_hieu"].ToString()+ "*";
                }
                dt_in = dt.Copy();
            }
            else if (v.ma_dvi == "300" && dr_mau.SelectedIndex == 1)
            {
                dt.Columns.Add("barcode", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        dt.Rows[i]["barcode"] =  "*" + dt.Rows[i]["so_hieu"].ToString() + "*";
                    }
                    catch { }
                }
                dt_in = dt.Copy();
            }
            else if (v.ma_dvi == "860" || v.ma_dvi == "861" || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842")
            {
                dt.Columns.Add("barcode", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        dt.Rows[i]["stt"] = (i + 1);
                        dt.Rows[i]["barcode"] = "*" + dt.Rows[i]["so_hieu"].ToString() + "*";
                    }
                    catch { }
                }
                dt_in = dt.Copy();
            }
            else dt_in = dt_tmp.Copy();

            dt_in.TableName = "BK";
            ds.Tables.Add(dt_in);
            string ten_kh = ma_dtac.Text;
            DataTable dt_h = new DataTable();
            dt_h.TableName = "CH";
            dt_h.Columns.Add("tinh", typeof(string));
            dt_h.Columns.Add("tong", typeof(string));
            dt_h.Columns.Add("ngay_ht", typeof(string));
            dt_h.Columns.Add("ten_dvi", typeof(string));
            dt_h.Columns.Add("ten_bc", typeof(string));
            if(v.ma_dvi == "200" || v.ma_dvi == "210")
            {
                dt_h.Columns.Add("nv_phat", typeof(string));
            }
            if ((v.ma_dvi == "560" || v.ma_dvi == "141" || v.ma_dvi == "230" || v.ma_dvi == "148" || v.ma_dvi == "142" || v.ma_dvi == "250" || v.ma_dvi == "251" || v.ma_dvi == "252" || v.ma_dvi == "253" || v.ma_dvi == "254" || v.ma_dvi == "255" || v.ma_dvi == "531" || v.ma_dvi == "530" || v.ma_dvi == "610" || v.ma_dvi == "611" || v.ma_dvi == "630" || v.ma_dvi == "631" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "260" || v.ma_dvi == "261" || v.ma_dvi == "262" || v.ma_dvi == "570" || v.ma_dvi == "571" || v.ma_dvi == "572" || v.ma_dvi == "710" || v.ma_dvi == "550" || v.ma_dvi == "720" || v.ma_dvi == "590" || v.ma_dvi == "730" || v.ma_dvi == "740" || v.ma_dvi == "741" || v.ma_dvi == "743" || v.ma_dvi == "680" || v.ma_dvi == "681" || v.ma_dvi == "682" || v.ma_dvi == "683" || v.ma_dvi == "684" || v.ma_dvi == "685" || v.ma_dvi == "150" || v.ma_dvi == "260" || v.ma_dvi == "300" || v.ma_dvi == "460" || v.ma_dvi == "360" || v.ma_dvi == "300" || v.ma_dvi == "642" || v.ma_dvi == "320" || v.ma_dvi == "620" || v.ma_dvi == "470" || v.ma_dvi == "380" || v.ma_dvi == "390" || v.ma_dvi == "400" || v.ma_dvi == "401" || v.ma_dvi == "402" || v.ma_dvi == "290" || v.ma_dvi == "420" || v.ma_dvi == "430" || v.ma_dvi == "310" || v.ma_dvi == "450" || v.ma_dvi == "460" || v.ma_dvi == "190" || v.ma_dvi == "500" || v.ma_dvi == "330" || v.ma_dvi == "331" || v.ma_dvi == "332" || v.ma_dvi == "280" || v.ma_dvi == "340" || v.ma_dvi == "510" || v.ma_dvi == "660" || v.ma_dvi == "460" || v.ma_dvi == "850" || v.ma_dvi == "210" || v.ma_dvi == "920" || v.ma_dvi == "900" || v.ma_dvi == "910" || v.ma_dvi == "890" || v.ma_dvi == "510" || v.ma_dvi == "350" || v.ma_dvi == "351" || v.ma_dvi == "930" || v.ma_dvi == "130" || v.ma_dvi == "950" || v.ma_dvi == "490" || v.ma_dvi == "640" || v.ma_dvi == "641" || v.ma_dvi == "642" || v.ma_dvi == "643" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "520" || v.ma_dvi == "160" || v.ma_dvi == "170" || v.ma_dvi == "120" || v.ma_dvi == "710" || v.ma_dvi == "550" || v.ma_dvi == "990" || b_kieu_cty == "740" || v.ma_dvi == "780" || v.ma_dvi == "700" || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842" || v.ma_dvi == "860" || v.ma_dvi == "861") && b_so_cot == 1)
            {
                dt_h.Columns.Add("so_bke", typeof(string));
                dt_h.Columns.Add("tong_kl", typeof(string));
                dt_h.Columns.Add("tong_sl", typeof(string));
                dt_h.Columns.Add("dtac", typeof(string));
                dt_h.Columns.Add("barcode", typeof(string));
                if(v.ma_dvi == "620")
                {
                    dt_h.Columns.Add("tong_cod", typeof(string));
                    dt_h.Columns.Add("tong_kien", typeof(string));
                }
            }
            if (v.ma_dvi == "650" || v.ma_dvi == "651")
            {
                dt_h.Columns.Add("tong_thu", typeof(string));
                dt_h.Columns.Add("tong_cod", typeof(string));
            }
            if (v.ma_dvi == "640")
            {
                dt_h.Columns.Add("tong_thu", typeof(string));
                dt_h.Columns.Add("tong_cod", typeof(string));
            }
            dt_h.Columns.Add("ten_bke", typeof(string));
            dt_h.Columns.Add("ngay_dk_den", typeof(string));
            dt_h.Columns.Add("nsd", typeof(string));

            if (v.ma_dvi == "210")
            {
                dt_h.Columns.Add("bill_cod", typeof(int));
                dt_h.Columns.Add("bill_ht", typeof(int));
                dt_h.Columns.Add("bill_th", typeof(int));
                dt_h.Columns.Add("kvuc_bta", typeof(string));
            }
            if(v.ma_dvi == "750")
            {
                dt_h.Columns.Add("ghi_chu", typeof(string));
            }
            dt_h.Rows.Add();
            dt_h.Rows[0][0] = ten_kh;
            dt_h.Rows[0][1] = dt.Rows.Count;
            dt_h.Rows[0][2] = ngay_ht.Text;
            dt_h.Rows[0][3] = v.ten_dvi;
            dt_h.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                if(v.ma_dvi == "330" || v.ma_dvi == "331")
                {
                    dt_h.Rows[0][4] = ds_kh.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch { }
            if ((v.ma_dvi == "560" || v.ma_dvi == "141" || v.ma_dvi == "230" || v.ma_dvi == "142" || v.ma_dvi == "148" || v.ma_dvi == "251" || v.ma_dvi == "250" || v.ma_dvi == "252" || v.ma_dvi == "253" || v.ma_dvi == "254" || v.ma_dvi == "255" || v.ma_dvi == "530" || v.ma_dvi == "531" || v.ma_dvi == "610" || v.ma_dvi == "611" || v.ma_dvi == "630" || v.ma_dvi == "631" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "260" || v.ma_dvi == "261" || v.ma_dvi == "262" || v.ma_dvi == "570" || v.ma_dvi == "571" || v.ma_dvi == "572" || v.ma_dvi == "720" || v.ma_dvi == "590" || v.ma_dvi == "730" || v.ma_dvi == "740" || v.ma_dvi == "741" || v.ma_dvi == "743" || v.ma_dvi == "680" || v.ma_dvi == "681" || v.ma_dvi == "682" || v.ma_dvi == "683" || v.ma_dvi == "684" || v.ma_dvi == "685" || v.ma_dvi == "150" || v.ma_dvi == "260" || v.ma_dvi == "300" || v.ma_dvi == "460" || v.ma_dvi == "360" || v.ma_dvi == "642" || v.ma_dvi == "320" || v.ma_dvi == "620" || v.ma_dvi == "470" || v.ma_dvi == "380" || v.ma_dvi == "390" || v.ma_dvi == "400" || v.ma_dvi == "401" || v.ma_dvi == "402" || v.ma_dvi == "290" || v.ma_dvi == "420" || v.ma_dvi == "430" || v.ma_dvi == "310" || v.ma_dvi == "450" || v.ma_dvi == "190" || v.ma_dvi == "500" || v.ma_dvi == "330" || v.ma_dvi == "331" || v.ma_dvi == "332" || v.ma_dvi == "280" || v.ma_dvi == "340" || v.ma_dvi == "660" || v.ma_dvi == "460" || v.ma_dvi == "850" || v.ma_dvi == "210" || v.ma_dvi == "900" || v.ma_dvi == "920" || v.ma_dvi == "910" || v.ma_dvi == "890" || v.ma_dvi == "510" || v.ma_dvi == "350" || v.ma_dvi == "351" || v.ma_dvi == "930" || v.ma_dvi == "130" || v.ma_dvi == "950" || v.ma_dvi == "490" || v.ma_dvi == "640" || v.ma_dvi == "641" || v.ma_dvi == "642" || v.ma_dvi == "643" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "520" || v.ma_dvi == "160" || v.ma_dvi == "170" || v.ma_dvi == "120" || v.ma_dvi == "710" || v.ma_dvi == "550" || b_kieu_cty == "740" || v.ma_dvi == "990" || v.ma_dvi == "780" || v.ma_dvi == "700" || v.ma_dvi == "860" || v.ma_dvi == "861" || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842") && b_so_cot == 1)
            {
                dt_h.Rows[0][5] = b_so_bke;
                dt_h.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(dt, "kluong");
                dt_h.Rows[0][7] = dt.Rows.Count;
                try
                {
                    dt_h.Rows[0][8] = ten_kh;
                    dt_h.Rows[0][9] = "*" + b_so_bke + "*";
                }
                catch { }
                if(v.ma_dvi == "620")
                {
                    dt_h.Rows[0][10] = Cthuvien.bang.Fn_TIM_TONG(dt, "tien_cod");
                    dt_h.Rows[0][11] = Cthuvien.bang.Fn_TIM_TONG(dt, "sokien");
                }    
            }
            dt_h.Rows[0]["ten_bke"] = ten_ctu.Text;
            dt_h.Rows[0]["ngay_dk_den"] = ngaygui;
            try
            {
                dt_h.Rows[0]["nsd"] = dt.Rows[0]["nsd"].ToString();
            }
            catch { }
            if (v.ma_dvi == "210")
            {
                dt_h.Rows[0]["bill_cod"] = ds_kh.Tables[2].Rows[0]["bill_cod"].ToString();
                dt_h.Rows[0]["bill_ht"] = ds_kh.Tables[2].Rows[0]["bill_ht"].ToString();
                dt_h.Rows[0]["bill_th"] = ds_kh.Tables[2].Rows[0]["bill_th"].ToString();
                dt_h.Rows[0]["kvuc_bta"] = ds_kh.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            if(v.ma_dvi == "750")
            {
                if ((ma_dtac.Value).ToString()== "EMS")
                {
                    dt_h.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                }
                else
                {
                    dt_h.Rows[0]["ghi_chu"] = "";
                }
            }
            ds.Tables.Add(dt_h);
            string ten_bc = "bd3_dtac";
            try
            {
                DataTable dt_kieu = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ten_bc = dt_kieu.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            if (dr_mau.Visible)
            {
                try
                {
                    string idx = dr_mau.SelectedIndex.ToString();
                    if (idx != "0")
                    {
                        ten_bc = ten_bc + "_" + idx;
                    }
                }
                catch { }
            }
            string filename = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float dinh_le = 0, dinh_doc = 0;
                    try
                    {
                        dinh_le = float.Parse(v.ten_db);
                        dinh_doc = float.Parse(v.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref filename, v.ten_sv, dinh_le, dinh_doc, 0, 0);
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
                    float dinh_le = 0, dinh_doc = 0;
                    try
                    {
                        dinh_le = float.Parse(v.ten_db);
                        dinh_doc = float.Parse(v.ten_dbo);
                    }
                    catch { }
                    c_excelmau.PrintExcel(ds, ten_bc + ".xml", "output/", ref filename,  v.ten_sv,dinh_le, dinh_doc, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                QuameFen.BC_KT f = new QuameFen.BC_KT(ds, ten_bc + ".rpt", "");
                f.Show();
            }
        }
    }
}
