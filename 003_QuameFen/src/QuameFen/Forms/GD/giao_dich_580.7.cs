/*
 * Validates and prices a batch of consignments typed into the gr_lke grid, then saves them under
 * one receipt through a branch-specific stored procedure. The save handler copies the grid into a
 * DataTable, cleans it row by row and checks it against the selected rate table. Rows in group D
 * go through ktra_th_bp, and for branch 200 each row is priced through P_CUOC_CHINH, P_CUOC_DV and
 * the CPN_MA_COD_CT lookup. The rows are then serialized to XML together with the session's
 * service and parcel-count tables. After the save, P_LO_TRINH reports a status for matching rows
 * on branch 650, and the grid is reset and reloaded.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.Data;
using System.Data.SqlClient;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {
        /// <summary>
        /// Save handler; every validation failure shows a message and returns before anything is
        /// written, so a partial batch never reaches the database from these checks.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // While b_file_bstt is 1 this button refuses to save and points the user to a separate
            // save button.
            if (b_file_bstt == 1)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }
            // Any edit id shorter than 20 characters, including an empty one, is normalised to
            // "0"; later checks and the xtd flag treat "0" as a new receipt rather than an edit of
            // an existing one.
            if (b_so_id_sdbs.Length < 20) b_so_id_sdbs = "0";
            se.se_nsd su = se.Fse_KTRA();
            // Group D is the normal priced path; the grid is saved as group T when trang_thai
            // shows "Treo", which skips pricing and only fills blanks.
            string b_nhom = "D";
            if (trang_thai.Text == "Treo") b_nhom = "T";
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ"); ten_ctu.Focus(); return;
            }
            // All later edits work on this DataTable, not on the grid, so the grid is unchanged
            // until it is cleared after a successful save.
            DataTable dt_hthu = grid2.Fdt_GRID_BANG(gr_lke);
            // On branch 190 each row's ma_kh is replaced by whatever P_HOI_MA_kh returns for it.
            if (su.ma_dvi == "190")
            {
                for (int ii = 0; ii < dt_hthu.Rows.Count; ii++)
                {
                    dt_hthu.Rows[ii]["ma_kh"] = P_HOI_MA_kh(dt_hthu.Rows[ii]["ma_kh"].ToString());
                }
            }
            // Weights are normalised as strings. Commas are removed, then trailing zero decimals
            // are stripped from longest to shortest, so "3.000000" becomes "3" at the first step
            // and "3.00" becomes "3" at the ".00" step. Running the ".0" step first would turn
            // "3.00" into "30".
            for (int irr = 0; irr < dt_hthu.Rows.Count; irr++)
            {
                dt_hthu.Rows[irr]["kluong_qd"] = dt_hthu.Rows[irr]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                dt_hthu.Rows[irr]["kluong_qd"] = dt_hthu.Rows[irr]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                dt_hthu.Rows[irr]["kluong_qd"] = dt_hthu.Rows[irr]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                dt_hthu.Rows[irr]["kluong_qd"] = dt_hthu.Rows[irr]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                dt_hthu.Rows[irr]["kluong_qd"] = dt_hthu.Rows[irr]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                dt_hthu.Rows[irr]["kluong_qd"] = dt_hthu.Rows[irr]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                dt_hthu.Rows[irr]["kluong"] = dt_hthu.Rows[irr]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                dt_hthu.Rows[irr]["kluong"] = dt_hthu.Rows[irr]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                dt_hthu.Rows[irr]["kluong"] = dt_hthu.Rows[irr]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                dt_hthu.Rows[irr]["kluong"] = dt_hthu.Rows[irr]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                dt_hthu.Rows[irr]["kluong"] = dt_hthu.Rows[irr]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                dt_hthu.Rows[irr]["kluong"] = dt_hthu.Rows[irr]["kluong"].ToString().Replace(",", "").Replace(".0", "");

                // Every row is stamped with the sending province from tinh_gui.
                dt_hthu.Rows[irr]["ma_dvi_htai"] = tinh_gui.Text;
                // vung_sau holds an extra-service code or an amount and is parsed later, so spaces
                // are removed to keep the integer parse from failing.
                dt_hthu.Rows[irr]["vung_sau"] = dt_hthu.Rows[irr]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
            }
            if (chk_bill_td.Checked == false)
            {
                bang.P_DON(ref dt_hthu, "so_hieu");
            }
            string bh = "";
            try
            {
                // The rate-table check runs only when the khai_thac permission does not return
                // "C". On a new group-D receipt every row's bang_cuoc must equal the selected rate
                // table, and the first mismatch focuses that grid row and stops the save. A
                // non-integer stt only warns and does not stop it. The outer empty catch means a
                // missing selection leaves bh empty and the checks are skipped.
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    bh = ma_bcuoc.SelectedValue.ToString();
                    if (b_nhom == "D")
                    {
                        bang.P_DON(ref dt_hthu, "bang_cuoc");
                    }
                    if (b_nhom == "D" & b_so_id_sdbs == "0")
                    {
                        for (int id = 0; id < dt_hthu.Rows.Count; id++)
                        {
                            if (dt_hthu.Rows[id]["bang_cuoc"].ToString() != bh)
                            {
                                MessageBox.Show("Bill " + dt_hthu.Rows[id]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[id].Cells["so_hieu"].Activate();
                                return;
                            }
                            try
                            {
                                int.Parse(dt_hthu.Rows[id]["stt"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show("Bill " + dt_hthu.Rows[id]["so_hieu"].ToString() + " Stt không hợp lệ");
                            }
                        }
                    }
                }
            }
            catch { }
            // When no rate table was chosen (empty or "0"), a default code is supplied by company
            // type or branch. The first rule that applies wins, because bh is no longer empty for
            // the later tests.
            if ((b_kieu_cty == "740") || (b_kieu_cty == "200") || (b_kieu_cty == "650"))
            {
                if ((bh == "") || (bh == "0")) bh = "TUPHAT";
            }
            if (su.ma_dvi == "530")
            {
                if ((bh == "") || (bh == "0")) bh = "VIPTP";
            }
            if (su.ma_dvi == "630")
            {
                if ((bh == "") || (bh == "0")) bh = "ASEAN";
            }
            // The session service table is copied so the edits below do not change se.dv_gt. If
            // the copy throws, a one-column, one-row placeholder is used so XML can still be
            // produced.
            DataTable dt_dv = new DataTable();
            try
            {
                dt_dv = se.dv_gt.Copy();
            }
            catch
            {
                dt_dv.Columns.Add();
                dt_dv.Rows.Add();
            }
            try
            {
                if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref dt_dv, b_dt_dv_cd);
            }
            catch { }
            // Column names are lower-cased and the table name is set before serialization, because
            // bang_xml works on the table as it stands at that point.
            bang.P_TENCOL_LOW(ref dt_dv); dt_dv.TableName = "kgia";
            String b_xml_dv = bang.bang_xml(dt_dv);

            // Same pattern for the session parcel-count table: copy it, fall back to a one-cell
            // placeholder, then serialize it as "so_kien".
            DataTable dt_sk = new DataTable();
            try
            {
                dt_sk = se.b_dt_sk.Copy();
            }
            catch
            {
                dt_sk.Columns.Add(); dt_sk.Rows.Add();
            }
            try
            {
                bang.P_BO_HANG(ref dt_sk, "so_id", "");
            }
            catch { }
            bang.P_TENCOL_LOW(ref dt_sk); dt_sk.TableName = "so_kien";
            String b_xml_sk = bang.bang_xml(dt_sk);

            String b_nsd = "";
            try
            {
                b_nsd = dt_hthu.Rows[0]["nsd"].ToString().Trim();
            }
            catch { }
            // ma_tke is added here and set to "0" on every row in the loop below.
            dt_hthu.TableName = "bp";
            dt_hthu.Columns.Add("ma_tke", typeof(string));

            bang.P_THEM_COL(ref dt_hthu, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });

            string b_knoi = "";
            try
            {
               b_knoi =  knoi.SelectedValue.ToString();
            }
            catch
            {
                
            }
            // b_cuoc_qt_vnd is "C" only for the branch codes listed here and "K" for all others;
            // it decides which province column feeds tinh.
            if (su.ma_dvi!= "680" & su.ma_dvi != "681"
                & su.ma_dvi != "682" & su.ma_dvi != "683" & su.ma_dvi != "684"
                & su.ma_dvi != "685" & su.ma_dvi != "686" & su.ma_dvi != "687"
                & su.ma_dvi != "688" & su.ma_dvi != "689" & su.ma_dvi != "690"
                & su.ma_dvi != "691" & su.ma_dvi != "270" & su.ma_dvi != "490"
                & su.ma_dvi != "491" & su.ma_dvi != "320" & su.ma_dvi != "940"
                & su.ma_dvi != "941" & su.ma_dvi != "410" & su.ma_dvi != "710"
                & su.ma_dvi != "720" & su.ma_dvi != "802" & su.ma_dvi != "803"
                & su.ma_dvi != "804" & su.ma_dvi != "310"
                )
            {
                b_cuoc_qt_vnd = "K";
            }
            else
            {
                b_cuoc_qt_vnd = "C";
            }
            // With "K", VND copies ma_tinh into tinh and USD copies tinh into ma_tinh. With "C",
            // the copy into tinh happens only when tn_qt is "TN". ma_tinh is dropped right after
            // this loop, so only tinh reaches the save.
            for (int i = 0; i < dt_hthu.Rows.Count; i++)
            {
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    dt_hthu.Rows[i]["tinh"] = dt_hthu.Rows[i]["ma_tinh"].ToString();
                }
                if (ma_nt.Text == "USD" & b_cuoc_qt_vnd == "K")
                {
                    dt_hthu.Rows[i]["ma_tinh"] = dt_hthu.Rows[i]["tinh"].ToString();
                }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    dt_hthu.Rows[i]["tinh"] = dt_hthu.Rows[i]["ma_tinh"].ToString();
                }
                dt_hthu.Rows[i]["ma_tke"] = "0";
            }
            bang.P_DOI_VTRI(ref dt_hthu, "kluong", "vung_sau");
            bang.P_BO_COT(ref dt_hthu, new string[] { "ma_tinh" });
            bang.P_BO_COT(ref dt_hthu, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });
            // The empty-batch check comes after the column work, so a grid with no rows still goes
            // through it harmlessly before being refused.
            if (dt_hthu.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }
            int b_nn = 0;
            if (b_nhom == "D")
            {
                try
                {
                    b_nn = ktra_th_bp(ref dt_hthu);
                }
                catch (Exception mm)
                {
                    MessageBox.Show("Lỗi:" + mm.Message);
                }

                // Two permission flags shape the surcharge below: ppnl_dv bases it on main plus
                // extra charges, and ppnl_cod selects between two formulas.
                string b_ot = "K";
                string b_ot_pa = "K";
                if (lenh.FQL_KTRA("ppnl_dv") == "C") b_ot = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") b_ot_pa = "C";
                for (int i = 0; i < dt_hthu.Rows.Count; i++)
                {
                    if (dt_hthu.Rows[i]["bang_cuoc"].ToString() == "" ||
                        dt_hthu.Rows[i]["bang_cuoc"].ToString() == "0")
                    {
                        dt_hthu.Rows[i]["bang_cuoc"] = bh;
                    }
                 
                    // Per-row pricing, guarded to branch 200 and to rows whose ma_tke is not "0";
                    // a missing loai_bp stops the save. The destination counts as a province
                    // (b_noi 1) when tinh is exactly two characters long.
                    if ((su.ma_dvi == "200") && (dt_hthu.Rows[i]["ma_tke"].ToString() != "0"))
                    {
                        string b_so = dt_hthu.Rows[i]["ma_kh"].ToString();
                        string b_loai = dt_hthu.Rows[i]["loai_bp"].ToString();
                        if (b_loai == "")
                        {
                            MessageBox.Show("Lỗi: bưu phẩm " + dt_hthu.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                            return;
                        }
                        int b_huyen = int.Parse(dt_hthu.Rows[i]["huyen"].ToString());
                        string b_dv_c = dt_hthu.Rows[i]["vung_sau"].ToString();
                        if (b_dv_c == "0") b_dv_c = "";
                        string b_kl = dt_hthu.Rows[i]["kluong"].ToString();
                        string b_tinh_g = tinh_gui.Text;
                        int b_noi = 0;
                        String b_khuvuc = "K";
                        if (dt_hthu.Rows[i]["tinh"].ToString().Length == 2) b_khuvuc = "C";

                        if (b_khuvuc == "C") b_noi = 1;
                        int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
                        string b_bc = ma_bcuoc.SelectedValue.ToString();
                        string b_tinh = dt_hthu.Rows[i]["tinh"].ToString().Trim();
                        // From P_CUOC_CHINH, column 0 is stored as cuoc_chinh and column 4 as
                        // cuoc_hx. Column 2 goes to the field b_phu_phi, a percentage used by the
                        // surcharge formulas below.
                        DataTable dt2 = P_CUOC_CHINH(1, b_so, b_bc, b_loai, b_kl, b_tinh, b_huyen, b_noi, b_tinh_g, b_ngay);
                        if (dt_hthu.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: bưu phẩm " + dt_hthu.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                            return;
                        }
                        dt_hthu.Rows[i]["cuoc_chinh"] = dt2.Rows[0][0].ToString();
                        dt_hthu.Rows[i]["cuoc_hx"] = dt2.Rows[0][4].ToString();
                        b_phu_phi = chuyen.OBJ_N(dt2.Rows[0][2].ToString());
                        string b_nn_tin = tinh_gui.Text;
                        // vung_sau is read as an amount when it parses to a positive number of
                        // three or more digits: "150" puts 150 into cuoc_bs and clears vung_sau.
                        // Shorter or negative values, and text that fails to parse (b_dc stays 0),
                        // are looked up through P_CUOC_DV.
                        if (b_dv_c != "" & b_dv_c != "0")
                        {
                            int b_dc = 0;
                            try
                            {
                                b_dc = chuyen_int(b_dv_c);
                            }
                            catch { }
                            int b_dc_le = b_dc.ToString().Length;
                            if (b_dc_le > 2)
                            {
                                if (b_dc > 0)
                                {
                                    dt_hthu.Rows[i]["cuoc_bs"] = b_dc;
                                    dt_hthu.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    DataTable dt3 = P_CUOC_DV(2, b_so, b_bc, b_dv_c, b_kl, b_tinh, b_huyen, b_noi, "0", "0", b_nn_tin, b_ngay);
                                    if (dt3.Rows.Count > 0)
                                    {
                                        // A single-column result from P_CUOC_DV carries an error
                                        // text in "loi", which is shown and stops the whole save.
                                        if (dt3.Columns.Count == 1) { MessageBox.Show(dt3.Rows[0]["loi"].ToString()); return; }
                                        dt_hthu.Rows[i]["cuoc_bs"] = dt3.Rows[0][0].ToString();
                                        dt_hthu.Rows[i]["cuoc_phat_bs"] = dt3.Rows[0][1].ToString();
                                    }
                                }
                            }
                            else
                            {
                                DataTable dt3 = P_CUOC_DV(2, b_so, b_bc, b_dv_c, b_kl, b_tinh, b_huyen, b_noi, "0", "0", b_nn_tin, b_ngay);
                                if (dt3.Rows.Count > 0)
                                {
                                    if (dt3.Columns.Count == 1) { MessageBox.Show(dt3.Rows[0]["loi"].ToString()); return; }
                                    dt_hthu.Rows[i]["cuoc_bs"] = dt3.Rows[0][0].ToString();
                                    dt_hthu.Rows[i]["cuoc_phat_bs"] = dt3.Rows[0][1].ToString();
                                }
                            }
                        }

                        // A cash-on-delivery value other than "0" must parse as an integer or the
                        // save stops. The bill number becomes both so_cod and so_hd, and the COD
                        // amount becomes tien_hd.
                        if (dt_hthu.Rows[i]["cod"].ToString() != "0")
                        {
                            int b_co = 0; string b_so_cod = dt_hthu.Rows[i]["so_hieu"].ToString();
                            try
                            {
                                b_co = int.Parse(dt_hthu.Rows[i]["cod"].ToString());
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                return;
                            }
                            dt_hthu.Rows[i]["so_cod"] = b_so_cod;
                            dt_hthu.Rows[i]["tien_hd"] = dt_hthu.Rows[i]["cod"].ToString();
                            dt_hthu.Rows[i]["so_hd"] = b_so_cod;
                            DataTable dt_cod = new DataTable();
                            DataTable dt_hd = new DataTable();
                            // For positive COD the collection fee (thu_ho) and transfer fee
                            // (chuyen_tien) are stored and also added into cuoc_bs. A formatted
                            // "Thu <amount>; " note is prefixed to ghi_chu only if it is not
                            // already present, so a repeated save does not stack notes. A failure
                            // here is swallowed and can leave only some of these fields set.
                            if (b_co > 0)
                            {
                                object[] b1 = { b_so, b_co, b_tinh, b_huyen, 0 };
                                dt_cod = dbsql.Fdt_LKE(b1, "CPN_MA_COD_CT");
                                try
                                {
                                    dt_hthu.Rows[i]["cuoc_cod"] = chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString());
                                    dt_hthu.Rows[i]["cuoc_ct"] = dt_cod.Rows[0]["chuyen_tien"].ToString();
                                    dt_hthu.Rows[i]["cuoc_bs"] = chuyen_int(dt_hthu.Rows[i]["cuoc_bs"].ToString()) +
                                    chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString()) +
                                    chuyen_int(dt_cod.Rows[0]["chuyen_tien"].ToString()); ;
                                    String tam = " Thu " + chuyen.CH_CSO(dt_hthu.Rows[i]["tien_hd"].ToString(), -1)+"; ";
                                    if (dt_hthu.Rows[i]["ghi_chu"].ToString().Contains(tam) == false)
                                    {
                                        dt_hthu.Rows[i]["ghi_chu"] = tam + " " + dt_hthu.Rows[i]["ghi_chu"].ToString();
                                    }



                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        // ctru_do stays 0 in this method, so the subtractions of it below change
                        // nothing. c1 is the main charge, c2 the extra charges, and c11 their sum.
                        double c1 = 0, c2 = 0, c3 = 0, ctru_do = 0;
                        c1 = chuyen_int(dt_hthu.Rows[i]["cuoc_chinh"].ToString());
                        c2 = chuyen_int(dt_hthu.Rows[i]["cuoc_bs"].ToString());
                        dt_hthu.Rows[i]["tong_cuoc"] = (c2 + c1).ToString();

                        c3 = 0; double ph = 0;
                        double c11 = 0;
                        c11 = c1 + c2; double amt_d = 0;
                        // With ppnl_dv the surcharge is taken on c11 and rounded away from zero;
                        // otherwise it is taken on c1 alone with Math.Round's default to-even
                        // rounding. Example: c1=100000, c2=20000, b_phu_phi=15 gives 18000 in the
                        // first case and 15000 in the second.
                        if (b_ot == "C")
                        {
                            if (b_ot_pa == "C")
                                c3 = Math.Round((c11) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            else
                                c3 = Math.Round( ((c11)- ctru_do ) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                            c3 = Math.Round(c1 * b_phu_phi / 100);
                        // VND tax: when b_vat>0 and b_vat_dv is 0, a tenth of main plus surcharge
                        // is added to c2/11, as if c2 already contains tax; c1=100000, c3=15000,
                        // c2=22000 gives 11500+2000=13500. With b_vat 0 or less, a net-of-tax
                        // total of 121000 gives 11000.
                        if (ma_nt.Text.ToString() == "VND")
                        {
                            if (b_vat > 0)
                            {                                                                               
                                if (b_vat_dv == 0)
                                    ph = Math.Round((c1 + c3) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(c2 / 11, 0, MidpointRounding.AwayFromZero); 
                                else
                                   ph = Math.Round((c11 + c3) / 10, 0, MidpointRounding.AwayFromZero); 
                            }
                            else
                            {
                                ph = Math.Round((c11 + c3) / 11, 0, MidpointRounding.AwayFromZero);                                                           
                            }
                        }
                        else
                        {
                            // For other currencies the surcharge is recomputed on c11 to 2
                            // decimals whatever the ppnl_dv flag, and tax keeps 4 or 2 decimals
                            // instead of whole units.
                            c3 = Math.Round(c11 * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                            if (b_vat > 0)
                            {
                                ph = Math.Round((c11 + c3) / 10, 4, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                ph = Math.Round((c11 + c3) / 11, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        // Revenue starts as c11+c3. When b_vat>0 and b_vat_dv is not positive, c2
                        // is first reduced to its net part: c1=100000, c2=22000, c3=15000,
                        // ph=13500 gives t=148500.
                        double t = 0;
                            t = c11 + c3- ctru_do;
                        if (b_vat > 0)
                        {
                            if (b_vat_dv > 0) t = t + ph;
                            else t =(c1)+ Math.Round(c2 / 11 * 10, 0, MidpointRounding.AwayFromZero)  + c3 + ph ;
                        }
                        // With chk_vat unchecked the tax is zeroed and revenue becomes c11+c3.
                        // When b_vat is 0 the charges are also divided by 1.1 first, so 110000
                        // becomes 100000; otherwise they are kept as computed.
                        if (chk_vat.Checked == false)
                        {
                            if (b_vat == 0)
                            {
                                c1 = Math.Round(c1 / 1.1, 0, MidpointRounding.AwayFromZero);
                                c2 = Math.Round(c2 / 1.1, 0, MidpointRounding.AwayFromZero);                                
                                c11 = c1 + c2;
                                c3 = Math.Round(c3 / 1.1, 0, MidpointRounding.AwayFromZero);
                            }
                            ph = 0;
                            t = c11 + c3 - ctru_do;
                        }
                        dt_hthu.Rows[i]["tong_cuoc"] = c11 + c3;
                        dt_hthu.Rows[i]["p_phi"] = c3;
                        dt_hthu.Rows[i]["vat"] = ph;
                        dt_hthu.Rows[i]["dthu"] = t;
                        // dthu_qd is the revenue in local currency: a USD t of 12.5 at b_tg 23000
                        // becomes 287500. Other currencies are stored as is.
                        if (ma_nt.Text == "USD")
                        {
                            dt_hthu.Rows[i]["dthu_qd"] = Math.Round(t * b_tg, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            dt_hthu.Rows[i]["dthu_qd"] = t;
                        }
                        dt_hthu.Rows[i]["ch_ct"] = "1";
                        // Empty charge cells are set to "0" before serialization.
                        if (dt_hthu.Rows[i]["cuoc_bs"].ToString() == "") dt_hthu.Rows[i]["cuoc_bs"] = "0";
                        if (dt_hthu.Rows[i]["cuoc_phat"].ToString() == "") dt_hthu.Rows[i]["cuoc_phat"] = "0";
                        if (dt_hthu.Rows[i]["cuoc_phat_bs"].ToString() == "") dt_hthu.Rows[i]["cuoc_phat_bs"] = "0";
                    }
                }
            }
            else if (b_nhom == "T")
            {
                // Group T is not priced: every empty cell in every row becomes "0", the user's
                // branch is stamped, and bang_cuoc is overwritten with bh even where a row had its
                // own.
                b_nn = 1;
                for (int i = 0; i < dt_hthu.Rows.Count; i++)
                {
                    for (int j = 0; j < dt_hthu.Columns.Count; j++)
                    {
                        if (dt_hthu.Rows[i][j].ToString() == "") dt_hthu.Rows[i][j] = "0";
                    }
                    dt_hthu.Rows[i]["ma_dvi"] = su.ma_dvi;
                    dt_hthu.Rows[i]["bang_cuoc"] = bh;
                }
            }
            if (b_nn==0) return;
            string b_cung_ngay = "K";
            // The same-day flag is sent as "C" only when chk_ngay is both checked and visible.
            if (chk_ngay.Checked & chk_ngay.Visible) b_cung_ngay = "C";
            string s = bang.bang_xml(dt_hthu);            
            // The XML character reference for U+001F is removed from the serialized rows before
            // they are passed on.
            s = s.Replace("&#x1F;", "");
            int b_kn_s = 0;
            // Dates with slashes are converted from their first 10 characters. Otherwise the text
            // is read as eight digits, day-month-year, and reordered into a yyyyMMdd integer.
            if (ngay_nh.Text.Contains("/"))
                b_kn_s = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            else
            {
                b_kn_s = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            int b_ts = 0;
            try
            {
                // A bag number that fails to parse is sent as 0.
                b_ts = int.Parse(tui_so.Text);
            }
            catch
            {
            }
            string b_mant = ma_nt.Text;
            string xtd = "0";
            if (b_so_id_sdbs != "0") xtd = "1";
            
            // The four argument arrays differ only in the optional parcel-count XML after b_xml_dv
            // and the trailing same-day flag. Their order must match the procedure each branch
            // calls.
            object[] m_pas5 = { s, b_xml_dv, b_kn_s, ten_ctu.Text, b_so_id_ctu, b_ts, b_mant, b_nhom, xtd, b_knoi, gio_nh.Text };
            object[] m_pas6 = { s, b_xml_dv, b_xml_sk, b_kn_s, ten_ctu.Text, b_so_id_ctu, b_ts, b_mant, b_nhom, xtd, b_knoi, gio_nh.Text };
            object[] m_pas7 = { s, b_xml_dv, b_kn_s, ten_ctu.Text, b_so_id_ctu, b_ts, b_mant, b_nhom, xtd, b_knoi, gio_nh.Text, b_cung_ngay };
            object[] m_pas8 = { s, b_xml_dv, b_xml_sk, b_kn_s, ten_ctu.Text, b_so_id_ctu, b_ts, b_mant, b_nhom, xtd, b_knoi, gio_nh.Text, b_cung_ngay };
            try
            {
                // Branch code picks the save procedure and its argument set; any branch not listed
                // uses the same-day procedure with m_pas7.
                if (su.ma_dvi == "210" || su.ma_dvi == "802" || su.ma_dvi == "803" || su.ma_dvi == "804")
                {
                    dbsql.P_GOIHAM(m_pas8, "CPN_GD_BP_LUU_210_1");
                }
                else if (su.ma_dvi == "540" || su.ma_dvi == "682" || su.ma_dvi == "450" || su.ma_dvi == "631" || su.ma_dvi == "620")
                {
                    dbsql.P_GOIHAM(m_pas6, "CPN_GD_BP_LUU_SK");
                }
                else if (su.ma_dvi == "150")
                {
                    dbsql.P_GOIHAM(m_pas5, "CPN_GD_BP_LUU_150");
                }
                else if (su.ma_dvi == "330")
                {
                    dbsql.P_GOIHAM(m_pas7, "CPN_GD_BP_LUU_330");
                }
                else if (su.ma_dvi == "920")
                {
                    dbsql.P_GOIHAM(m_pas7, "CPN_GD_BP_LUU_920");
                }
                else if (su.ma_dvi == "710")
                {
                    dbsql.P_GOIHAM(m_pas7, "CPN_GD_BP_LUU_710");
                }
                else if (su.ma_dvi == "650")
                {
                    dbsql.P_GOIHAM(m_pas7, "CPN_GD_BP_LUU_650");
                }
                else if (su.ma_dvi == "200")
                {
                    dbsql.P_GOIHAM(m_pas7, "CPN_GD_BP_LUU_200");
                }
                else if (su.ma_dvi == "430")
                {
                    dbsql.P_GOIHAM(m_pas8, "CPN_GD_BP_LUU_430");
                }
                else if (su.ma_dvi == "580")
                {
                    dbsql.P_GOIHAM(m_pas7, "CPN_GD_BP_LUU_580");
                }
                else dbsql.P_GOIHAM(m_pas7, "CPN_GD_BP_LUU_CUNG_NGAY");
                // After a save on branch 650, each row whose ma_kh equals the literal code
                // (compared in upper case) gets a status through P_LO_TRINH. Its return value is
                // not checked.
                if (su.ma_dvi == "650")
                {
                    for (int x = 0; x < dt_hthu.Rows.Count; x++)
                    {
                        if (dt_hthu.Rows[x]["ma_kh"].ToString().ToUpper() == "SNAPPY")
                        {
                            String so_bag = dt_hthu.Rows[x]["so_hieu"].ToString();
                            String id_bc = dt_hthu.Rows[x]["so_id"].ToString();
                            // This local trang_thai hides the form's trang_thai control inside
                            // this block.
                            String trang_thai = "Nhập văn phòng";
                            String ngay_ht = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                            String buu_cuc_ht = "THN Hà nội";
                            String kq = P_LO_TRINH(so_bag, trang_thai, "2", ngay_ht, buu_cuc_ht, id_bc);
                        }
                    }
                }
                // Clearing the data source empties the grid. se.b_dt_sk is set to null so the next
                // batch does not reuse the parcel counts, and b_so_id_ctu returns to "0" before
                // the list reloads.
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;

                se.b_dt_sk = null;
                P_LKE();
                b_so_id_ctu = "0";
                button5.Focus();
            }
            catch (SqlException e1)
            {
                MessageBox.Show("loi: " + e1.Message);
            }
            catch (Exception e3)
            {
                MessageBox.Show("loi: " + e3.Message);
            }
        }
        /// <summary>
        /// Creates a new client for each call, forwards the six arguments unchanged and returns the
        /// client's string result.
        /// </summary>
        private String P_LO_TRINH(String b_so_bill, String b_trang_thai, String b_stt, String b_ngay_ht, String b_buu_cuc, String b_so_id)
        {
            Express.snappy.norrodor vt = new Express.snappy.norrodor();
            String kq = vt.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);
            return kq;
        }
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }
    }
}
