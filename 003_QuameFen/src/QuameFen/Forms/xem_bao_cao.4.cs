/*
 * Builds printable reports from stored database commands. Each method passes the dates from ngay_d
 * and ngay_c, converted by Cthuvien.chuyen.CNG_SO, plus some filter values, to
 * Cthuvien.dbsql.Fds_LKE. It then copies the first result table into a new DataSet as "BK" and
 * adds a one-row "CH" header table holding the dates and the session unit's address and name from
 * Cthuvien.se.Fse_KTRA. When b_kieu is "E", the DataSet goes to c_excelmau.InputExcel with an .xml
 * template; otherwise BC_KT opens with an .rpt file of the same base name.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms {
    public partial class xem_bao_cao : Cthuvien.fnhap {

        private void doanh_thu_nvkd_th(string b_kieu) {
            DataSet ds = new DataSet();
            DataSet ds_bilel = new DataSet();
            DataTable data = new DataTable();
            DataTable bk = new DataTable();

            // If the control value does not parse as an integer, tui_so_ stays 0 and the query
            // still runs.
            int tui_so_ = 0;
            try {
                tui_so_ = int.Parse(tui_so.Value.ToString());
            } catch {
            }

            // Sent as the fourth query parameter: "C" when chk_kh_moi is checked, "K" otherwise.
            string ban_hang = "K";
            if (chk_kh_moi.Checked) ban_hang = "C";
            Cthuvien.se.se_nsd b_LOC = Cthuvien.se.Fse_KTRA();

            string ten_lenh_k = "CPN_BC_DT_NVKD_TH_1";

            // When the session unit is "750", a different command runs and gets two extra
            // parameters, the raw texts of ma_kh and ma_cbo. Every other unit sends only the first
            // four values.
            if (b_LOC.ma_dvi == "750") {
                string ma_kh_ = ma_kh.Text;
                string ma_cbo_ = ma_cbo.Text;
                ten_lenh_k = "CPN_BC_DT_NVKD_TH_750";
                object[] ms_k = { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), tui_so_, ban_hang, ma_kh_, ma_cbo_ };
                ds_bilel = Cthuvien.dbsql.Fds_LKE(ms_k, ten_lenh_k);
            } else {
                object[] ms_k = { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), tui_so_, ban_hang };
                ds_bilel = Cthuvien.dbsql.Fds_LKE(ms_k, "CPN_BC_DT_NVKD_TH_1");
            }

            data = ds_bilel.Tables[0];

            // Overwrites stt with the 1-based row position, so the third row gets 3. This needs a
            // writable stt column in the result, and it runs before the copy so BK carries the
            // numbers.
            for (int i = 0; i < data.Rows.Count; i++) {
                data.Rows[i]["stt"] = i + 1;
            }

            // A copy is needed because data already belongs to ds_bilel, and a DataTable cannot be
            // added to a second DataSet.
            bk = data.Copy();
            bk.TableName = "BK";

            ds.Tables.Add(bk);

            DataTable ch;


            ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));

            // Rows.Add() with no arguments adds one empty row, which is then filled by column
            // index, so the index order must match the order of the Columns.Add calls above.
            ch.Rows.Add();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;


            Cthuvien.se.se_nsd b = b_LOC;
            ch.Rows[0][2] = b.dchi_dvi;
            if (b.ma_dvi == "750") {
                // For unit "750", ten_cty is empty when no ma_cbo is entered. Otherwise it takes
                // nvkd from the first BK row, and falls back to the ma_cbo text if BK has no rows
                // or no such column.
                if (ma_cbo.Text.ToString() == "") {
                    ch.Rows[0][3] = "";

                } else {
                    try {
                        ch.Rows[0][3] = bk.Rows[0]["nvkd"].ToString();

                    } catch {
                        ch.Rows[0][3] = ma_cbo.Text;
                    }
                }

            } else ch.Rows[0][3] = b.ten_dvi;
            ch.AcceptChanges();

            ds.Tables.Add(ch);
            string chuc_nang = "";
            string fileName = "doanh_thu_nvkd_th";
            // The base name picks both the Excel template (.xml) and the report file (.rpt), so
            // unit "750" needs its own pair of files.
            if (b.ma_dvi == "750") {
                fileName = "doanh_thu_nvkd_th_750";
            }
            if (b_kieu == "E") {
                try {
                    float sf_p = 0;
                    float sf_lh = 0;
                    float sf_rp = 0;
                    float sf_k = 0;
                    // The three values parse in order, so once one fails, that value and the ones
                    // after it stay 0. sf_k is always passed as 0.
                    try {
                        sf_p = float.Parse(b.ten_db);
                        sf_lh = float.Parse(b.ten_dbo);
                        sf_rp = float.Parse(b.ip);
                    } catch { }
                    try {
                        // Any exception from the export is caught and ignored at this level.
                        c_excelmau.InputExcel(ds, fileName + ".xml", "output/", ref chuc_nang, b.ten_sv, sf_p, sf_lh, sf_rp, sf_k);

                    } catch { }

                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }

            } else {
                // Any b_kieu other than "E" shows the report viewer with the same DataSet.
                BC_KT triet = new BC_KT(ds, fileName + ".rpt", "");
                triet.Show();
            }
        }


        private void ck_kh_th(string b_kieu) {
            DataSet ds = new DataSet();
            DataSet ds_bilel = new DataSet();
            DataTable data = new DataTable();
            DataTable bk = new DataTable();

            string ma_kh_ = ma_kh.Text;
            // Parameters are the two dates, the ma_kh text and two fixed "K" values. Unlike the
            // other methods, the rows are not renumbered in stt, so BK keeps them as returned.
            object[] ms_k = { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh_,"K","K" };
            Cthuvien.se.se_nsd b_LOC = Cthuvien.se.Fse_KTRA();
            string lenh_k = "BC_CK_KH_TH";
            // Unit "120" uses its own command and its own template base name further down.
            if(b_LOC.ma_dvi == "120") {
                lenh_k = "BC_CK_KH_TH_120";
            }
            ds_bilel = Cthuvien.dbsql.Fds_LKE(ms_k, lenh_k);

            data = ds_bilel.Tables[0];


            bk = data.Copy();
            bk.TableName = "BK";

            ds.Tables.Add(bk);

            DataTable ch;


            ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));

            ch.Rows.Add();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;


            Cthuvien.se.se_nsd b = b_LOC;
            ch.Rows[0][2] = b.dchi_dvi;
            ch.Rows[0][3] = b.ten_dvi;
            ch.AcceptChanges();

            ds.Tables.Add(ch);
            string chuc_nang = "";
            string fileName = "CKHAU_KH_TH";
            if (b_LOC.ma_dvi == "120") {
                fileName = "CKHAU_KH_TH_120";
            }
            if (b_kieu == "E") {
                try {
                    float sf_p = 0;
                    float sf_lh = 0;
                    float sf_rp = 0;
                    float sf_k = 0;
                    try {
                        sf_p = float.Parse(b.ten_db);
                        sf_lh = float.Parse(b.ten_dbo);
                        sf_rp = float.Parse(b.ip);
                    } catch { }
                    try {
                        c_excelmau.InputExcel(ds, fileName + ".xml", "output/", ref chuc_nang, b.ten_sv, sf_p, sf_lh, sf_rp, sf_k);

                    } catch { }

                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }

            } else {
                BC_KT triet = new BC_KT(ds, fileName + ".rpt", "");
                triet.Show();
            }
        }

        private void doanh_thu_nvkd_ct(string b_kieu) {
            DataSet ds = new DataSet();
            DataSet ds_bilel = new DataSet();
            DataTable data = new DataTable();
            DataTable bk = new DataTable();
            // The query filters on the ma_cbo text, while the header's MA_CBO column is filled
            // from ma_cbo.ten.
            object[] ms_k = { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_cbo.Text };
            ds_bilel = Cthuvien.dbsql.Fds_LKE(ms_k, "CPN_BC_DT_NVKD_CT_BILL");

            data = ds_bilel.Tables[0];

            for (int i = 0; i < data.Rows.Count; i++)
                data.Rows[i]["stt"] = i + 1;

            bk = data.Copy();
            bk.TableName = "BK";

            ds.Tables.Add(bk);

            DataTable ch;


            ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Columns.Add("MA_CBO", typeof(string));

            ch.Rows.Add();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;


            // The session is read only after the query, because only the header needs it.
            Cthuvien.se.se_nsd b = Cthuvien.se.Fse_KTRA();
            ch.Rows[0][2] = b.dchi_dvi;
            ch.Rows[0][3] = b.ten_dvi;
            ch.Rows[0][4] = ma_cbo.ten;
            ch.AcceptChanges();

            ds.Tables.Add(ch);
            string chuc_nang = "";
            string fileName = "DT_NVKD_CT";
            if (b_kieu == "E") {
                try {
                    float sf_p = 0;
                    float sf_lh = 0;
                    float sf_rp = 0;
                    float sf_k = 0;
                    try {
                        sf_p = float.Parse(b.ten_db);
                        sf_lh = float.Parse(b.ten_dbo);
                        sf_rp = float.Parse(b.ip);
                    } catch { }
                    try {
                        c_excelmau.InputExcel(ds, fileName + ".xml", "output/", ref chuc_nang, b.ten_sv, sf_p, sf_lh, sf_rp, sf_k);

                    } catch { }

                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }

            } else {
                BC_KT triet = new BC_KT(ds, fileName + ".rpt", "");
                triet.Show();
            }

        }


        private void cong_no_th(string b_kieu) {
            DataSet ds = new DataSet();
            DataSet ds_bilel = new DataSet();
            DataTable data = new DataTable();
            DataTable bk = new DataTable();
            // This flag is "" or "1", not the "K"/"C" pair used by doanh_thu_nvkd_th.
            string ban_hang = "";
            if (chk_kh_moi.Checked) ban_hang = "1";

            object[] ms_k = { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ban_hang };
            ds_bilel = Cthuvien.dbsql.Fds_LKE(ms_k, "CPN_BC_TH_KH");

            data = ds_bilel.Tables[0];
            for (int i = 0; i < data.Rows.Count; i++) {
                data.Rows[i]["stt"] = i + 1;
            }


            bk = data.Copy();
            bk.TableName = "BK";

            ds.Tables.Add(bk);

            DataTable ch;


            ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("cuoc_tn", typeof(string));
            ch.Columns.Add("cuoc_qt", typeof(string));
            ch.Columns.Add("so_kien", typeof(string));
            ch.Columns.Add("kluong", typeof(string));


            ch.Rows.Add();


            Cthuvien.se.se_nsd b = Cthuvien.se.Fse_KTRA();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = b.dchi_dvi;
            ch.Rows[0][3] = b.ten_dvi;
            // Fn_TIM_TONG is applied to data's "tong" column. Since stt was set before the copy,
            // data and BK hold the same rows.
            ch.Rows[0][4] = Cthuvien.bang.Fn_TIM_TONG(data, "tong");
            try {
                ch.Rows[0][5] = Cthuvien.bang.Fn_TIM_TONG(data, "cuoc_tn");
                ch.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(data, "cuoc_qt");
            } catch {
                ch.Rows[0][7] = Cthuvien.bang.Fn_TIM_TONG(data, "so_kien");
                ch.Rows[0][8] = Cthuvien.bang.Fn_TIM_TONG(data, "kluong");

            }
            ch.AcceptChanges();
            ds.Tables.Add(ch);
            string fileName = "cong_no_th";
            // The base file name comes from the first row's ten_bc returned by looking up
            // "DT_KH_TH" through PBP_KIEU_BC. If the lookup throws or returns no rows, it stays
            // "cong_no_th".
            try {
                DataTable data2 = Cthuvien.dbsql.Fdt_LKE((object)"DT_KH_TH", "PBP_KIEU_BC");
                fileName = data2.Rows[0]["ten_bc"].ToString();
            } catch {
            }
            string chuc_nang = "";
            if (b_kieu == "E") {
                try {
                    float sf_p = 0;
                    float sf_lh = 0;
                    float sf_rp = 0;
                    float sf_k = 0;
                    try {
                        sf_p = float.Parse(b.ten_db);
                        sf_lh = float.Parse(b.ten_dbo);
                        sf_rp = float.Parse(b.ip);
                    } catch { }
                    try {
                        c_excelmau.InputExcel(ds, fileName + ".xml", "output/", ref chuc_nang, b.ten_sv, sf_p, sf_lh, sf_rp, sf_k);

                    } catch { }

                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }

            } else {
                BC_KT triet = new BC_KT(ds, fileName + ".rpt", "");
                triet.Show();
            }
        }

        /// <summary>
        /// Always opens the report viewer, because there is no Excel path here. Neither table is
        /// renamed to "BK" or "CH", so bk keeps the name Copy carries over from the query result.
        /// </summary>
        private void cong_no_th_dtac() {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable data = new DataTable();
            DataTable bk = new DataTable();
            object[] ms_k = { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text) };
            ds1 = Cthuvien.dbsql.Fds_LKE(ms_k, "cpn_bc_th_doitac");

            data = ds1.Tables[0];

            for (int i = 0; i < data.Rows.Count; i++) {
                data.Rows[i]["stt"] = i + 1;
            }


            bk = data.Copy();

            ds.Tables.Add(bk);

            DataTable ch;


            ch = new DataTable();
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));


            ch.Rows.Add();


            Cthuvien.se.se_nsd b = Cthuvien.se.Fse_KTRA();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = b.dchi_dvi;
            ch.Rows[0][3] = b.ten_dvi;
            ch.AcceptChanges();

            ds.Tables.Add(ch);
            BC_KT triet = new BC_KT(ds, "cong_no_th_dtac.rpt", "");
            triet.Show();
        }
    }
}
