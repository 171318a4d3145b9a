/*
 * Validates and fills in the active row of the gr_lke listing grid, one cell check per handler.
 * Each handler reads the edited cell and looks its code up in the shared tables on Cthuvien.se or
 * in the dr_tinh and dr_den drop-downs. It writes derived cells such as ghi_chu, cuoc_chinh,
 * p_phi, vat and dthu_qd back to the row, and most handlers move on with next_cell(gr, b_so_cot)
 * only when their check passes; a failure shows a MessageBox and leaves the focus where it is.
 * Many branches depend on the unit code ma_dvi from Cthuvien.se.Fse_KTRA() and on option flags
 * from lenh.FQL_KTRA. ktra_lbp, ktra_bill_dtac and ktra_bs build cached comma-enclosed code lists
 * (b_ma_sp, b_ma_dv) and display strings (b_sp, b_dv) once, and ktra_loai_bp and ktra_dv test
 * membership against them. Pricing itself comes from cuoc_chinh1, cuoc_bs1, cuoc_bs_temp and
 * tinh_cuoc_cod, whose results these handlers copy into the row.
 */
using System;
using System.Data;
using System.Deployment.Application;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using CrystalDecisions.CrystalReports.Engine;
using System.Management;
using ClosedXML.Excel;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Cthuvien;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Services;
using CrystalDecisions.Windows.Forms;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : Cthuvien.fnhap
    {
        /// <summary>
        /// Normalises the payment method in pt_tt and, for method N, keeps a "Thu &lt;amount&gt;;"
        /// tag in the ghi_chu note in step with the row's amounts; it always advances to the next
        /// cell, whatever it changed.
        /// </summary>
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd bse = Cthuvien.se.Fse_KTRA();

            string b_ttoan = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string b_ma_bc = "";

            // SelectedValue is null when nothing is chosen, so ToString throws and the empty catch
            // leaves b_ma_bc as an empty string.
            try
            {
                b_ma_bc = ma_bcuoc.SelectedValue.ToString();
            }
            catch { }
            string sql = "0";
            // Any method other than C, T or P is rewritten to C in the grid, but b_ttoan keeps the
            // typed value, so a row entered as N is stored as C and still runs the N branch below.
            if (b_ttoan == "C" || b_ttoan == "T" || b_ttoan == "P") // TQ
            {

            }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            if (b_ttoan == "N") // Thu hộ
            {

                // The tag is built from tien_hd alone; if the note does not contain it yet, it is
                // put in front of the existing note, except for unit 150, whose note is left as
                // is.
                string ss = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(ss))
                {
                    if (bse.ma_dvi == "150")
                    {

                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = ss + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();

                }
                else
                {
                    // Dã thu hộ rồi -> kiẻm tra xem có thay đổi giá trị hay không
                    string gc = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    gc = gc.Replace(ss, "");
                    // The tag is already present, so the amount is recomputed as tien_hd plus
                    // cuoc_cod, e.g. 100000 + 20000 = 120000, and the whole note is replaced by
                    // the new tag alone; units 150 and 550 keep their note unchanged.
                    double td = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    ss = "Thu " + chuyen.CH_CSO(td.ToString(), -1) + ";";
                    if (bse.ma_dvi == "150" || bse.ma_dvi == "550")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = ss;
                }

                // thu hộ
            }
            next_cell(gr, b_so_cot);
        }
        /// <summary>
        /// Checks the weight cell and triggers main-fee pricing; when the converted weight
        /// kluong_qd is empty or 0 it is first copied from the actual weight kluong.
        /// </summary>
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            //kiem tra cac bien do
            Cthuvien.se.se_nsd bse = Cthuvien.se.Fse_KTRA();
            string ma_ks = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            if (ma_ks == "" || ma_ks == "0")
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            // Rows with status Treo skip the partner check and pricing and just move on.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
                return;
            }

            // With chk_dtac ticked a partner must be chosen. An empty selection stops with a
            // message; no selection at all (the null SelectedValue throws) is allowed only when
            // option khai_thac is C. Either failure returns without advancing.
            if (chk_dtac.Checked) // Gữi ra tuyến nào
            {
                try
                {
                    if (ma_bcuoc.SelectedValue.ToString() == "")
                    {
                        MessageBox.Show("Lỗi: Chọn đối tác");
                        return;
                    }
                }
                catch
                {
                    if (lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                        return;
                    }
                }
            }
            try
            {
                if (trang_thai.Text == "Treo")
                {
                    next_cell(gr, b_so_cot);
                }
                else if (bse.ma_dvi != "631")
                {
                    cuoc_chinh1();
                    string mkh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    // Unit 250 with one of the listed customer codes, and the listed units,
                    // advance whatever the fee. Everyone else advances only when cuoc_chinh is
                    // above 0; otherwise the focus stays on the weight cell with no message.
                    if (bse.ma_dvi == "250" && (mkh == "TTHY" || mkh == "TTCM" || mkh == "TTHCM" || mkh == "TTBG" || mkh == "TTBN"))
                    {
                        next_cell(gr, b_so_cot);
                    }
                    else if (bse.ma_dvi == "740" || bse.ma_dvi == "741" || bse.ma_dvi == "150"
                        || bse.ma_dvi == "540" || bse.ma_dvi == "330" || bse.ma_dvi == "310" || bse.ma_dvi == "631")
                        next_cell(gr, b_so_cot);
                    else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                    {
                        next_cell(gr, b_so_cot);
                    }
                }
                else
                {
                    next_cell(gr, b_so_cot);
                }
            }
            catch (Exception ex)
            {
                // Any exception from pricing or the cell reads is shown, and the focus stays.
                MessageBox.Show("lỗi: khối lượng " + ex.Message);
            }
        }

        /// <summary>
        /// Routes the destination check. An empty currency is first set to VND. When the tn_qt
        /// selector is shown, TN picks the province lookup and anything else the country lookup;
        /// when it is hidden, VND means province and any other currency means country.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            Cthuvien.se.se_nsd bse = Cthuvien.se.Fse_KTRA();

            if (tn_qt.Visible)
            {
                if (tn_qt.Text == "TN")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
            }
            else
            {
                if (ma_nt.Text == "VND")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
            }


        }
        /// <summary>
        /// Looks the typed code, upper-cased, up in the ma_tinh column of se.b_dt_tinh. A hit
        /// replaces it in the ma_tinh cell with that row's ma value and shows the province name
        /// with the hint for the huyen cell that ktra_dthu reads.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int b_n = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", ma.ToUpper());

            if (b_n >= 0)
            {
                ma = se.b_dt_tinh.Rows[b_n]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = ma;
                ten_huyen.Text = se.b_dt_tinh.Rows[b_n]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // Advancing happens only while b_enter is set, so otherwise the cell is filled but
                // the focus stays.
                if (b_enter)
                {
                    next_cell(gr, b_so_cot);
                }
            }
            else
            {
                // An unknown code shows a message and puts the focus back on the tinh cell of
                // gr_lke.
                MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        /// <summary>
        /// Validates a country code. The code of the selected dr_den row takes precedence over the
        /// typed text; with no selection the access throws and the typed text is kept.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int b_i = 0;
            string ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            try
            {
                ma = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch { }
            // Linear scan of the dr_tinh rows for an exact, case-sensitive match on ma. On a hit
            // it advances and shows the country name, and only after the loop writes the code back
            // into the cell.
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == ma)
                {

                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    b_i = 1;
                    break;
                }
            }
            // No match leaves the cell text as typed and only shows an error.
            if (b_i == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
                gr.ActiveRow.Cells[b_cot].Value = ma;
        }
        /// <summary>
        /// Shows the parcel-type list in ten_huyen and, on first use, builds the cached lists from
        /// se.b_dt_sp; it never moves the focus.
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                Cthuvien.se.se_nsd bse;
                if (b_sp == "")
                {
                    // The cache is built only while b_sp is empty. With rows A and B and an empty
                    // b_ma_sp, b_ma_sp becomes ",A,B,", so every code is enclosed by commas for
                    // the Contains check in ktra_loai_bp.
                    DataTable d_dt = Cthuvien.se.b_dt_sp.Copy();

                    ten_huyen.Text = "";
                    for (int d_i = 0; d_i < d_dt.Rows.Count; d_i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + d_dt.Rows[d_i]["ma"].ToString() + "-" + d_dt.Rows[d_i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + d_dt.Rows[d_i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                bse = Cthuvien.se.Fse_KTRA();
                // For units 610, 611, 590 and 591, the customer name found for ma_kh in
                // se.b_dt_ma_kh goes in front of the list; an unknown customer leaves it as is,
                // and a null ma_kh lands in the catch.
                if (bse.ma_dvi == "610" || bse.ma_dvi == "611" || bse.ma_dvi == "590" || bse.ma_dvi == "591")
                {
                    string d_ma = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int b_dn = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", d_ma);
                    if (b_dn >= 0)
                    {
                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_dn]["ten"].ToString() + " : " + ten_huyen.Text;
                    }

                }



            }
            catch { MessageBox.Show("Lỗi:Sai mã bưu phẩm"); }

        }
        /// <summary>
        /// Same cache build and display as ktra_lbp, without the customer prefix, but it then
        /// advances. Both share b_sp and b_ma_sp, so whichever runs first fills them.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable d_dt = Cthuvien.se.b_dt_sp.Copy();

                    ten_huyen.Text = "";
                    for (int d_i = 0; d_i < d_dt.Rows.Count; d_i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + d_dt.Rows[d_i]["ma"].ToString() + "-" + d_dt.Rows[d_i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + d_dt.Rows[d_i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                next_cell(gr, b_so_cot);
            }
            catch { MessageBox.Show("Lỗi:Sai mã bưu phẩm"); }

        }
        /// <summary>
        /// An empty cell returns silently without advancing. Otherwise the code must appear as
        /// ",code," in b_ma_sp, e.g. B matches ",A,B," while A cannot match inside ",AB,", so the
        /// check relies on ktra_lbp or ktra_bill_dtac having filled the list.
        /// </summary>
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (ma == "") return;
                if (!(b_ma_sp.Contains("," + ma + ",")))
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");

                }

                else
                    next_cell(gr, b_so_cot);
            }
            catch { MessageBox.Show("Lỗi: Loại bưu phẩm"); }
        }
        /// <summary>
        /// Validates the comma-separated service codes in the cell, re-prices the surcharges and,
        /// for unit 520, adds service names to the note.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                string ma = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                string b_sh = gr.ActiveRow.Cells["so_hieu"].Text.Trim();

                // E.g. "COD,13" splits into COD and 13; blank entries from doubled or trailing
                // commas are skipped in the loop.
                string[] b_tam = Regex.Split(ma, ",");

                DataTable dv = new DataTable();
                DataTable cod = new DataTable();

                if (ma.Trim() != "")
                {
                    try
                    {
                        // dv holds the services registered for this so_hieu; a failed filter
                        // leaves it as the empty table created above.
                        dv = Cthuvien.bang.Fdt_LOC(Cthuvien.se.dv_gt, "so_hieu", b_sh);
                    }
                    catch { }
                    try
                    {
                        cod = Cthuvien.bang.Fdt_LOC(Cthuvien.se.cod, "so_hieu", b_sh);
                    }
                    catch { }

                    for (int i = 0; i < b_tam.Length; i++)
                    {
                        if (b_tam[i].Trim() != "")
                        {
                            // A code passes if it is in the global list b_ma_dv (filled by
                            // ktra_bs) or registered for this so_hieu in dv. COD passes in any
                            // case, and any other unknown code stops with a message before
                            // re-pricing.
                            if (!(b_ma_dv.Contains(string.Format(",{0},", b_tam[i]))))
                            {
                                if (Cthuvien.bang.Fi_TIM_ROW(dv, "ma", b_tam[i]) < 0)
                                {
                                    if (b_tam[i] == "COD")
                                    {

                                    }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", b_tam[i]));
                                        return;
                                    }
                                }
                            }
                            Cthuvien.se.se_nsd bse = Cthuvien.se.Fse_KTRA();
                            // Unit 570 rejects service code 13 outright.
                            if (bse.ma_dvi == "570")
                            {
                                if(b_tam[i].ToString() == "13")
                                {
                                    MessageBox.Show(string.Format("Lỗi: dịch vụ " + b_tam[i].ToString() + " , kiểm tra lại", b_tam[i]));
                                    return;
                                }    
                            }    
                        }
                    }
                    // Surcharges are re-priced only after every code has passed, and only when the
                    // cell is not empty.
                    cuoc_bs1();

                }
                Cthuvien.se.se_nsd bse1 = Cthuvien.se.Fse_KTRA();
                // For unit 520 the names of all codes found in se.b_dt_dv are appended, each after
                // a comma, to whatever ghi_chu already holds, so each pass through this cell adds
                // them again.
                if (bse1.ma_dvi == "520")
                {
                    string tn = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                    DataTable dt = se.b_dt_dv.Copy();
                    for (int i = 0; i < b_tam.Length; i++)
                    {
                        int d_row = Cthuvien.bang.Fi_TIM_ROW(dt, "ma", b_tam[i].ToString());
                        if (d_row >= 0)
                        {
                            tn = tn + "," + dt.Rows[d_row]["ten"].ToString();
                        }
                    }
                    gr.ActiveRow.Cells["ghi_chu"].Value = tn;
                }
                // Advances gr_lke, not gr, and only while b_loi_dv is empty.
                if(b_loi_dv=="")
                next_cell(this.gr_lke, b_so_cot);
            }
            catch (Exception ex) { MessageBox.Show("Lỗi: dịch vụ " + ex.Message); }
        }

        /// <summary>
        /// Handles the COD amount. Zero or empty clears all COD fields and recomputes the surcharge
        /// totals without COD; any other amount is priced through tinh_cuoc_cod.
        /// </summary>
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";

                    // With vung_sau filled, the COD fees are zeroed, and cuoc_bs and cuoc_phat_bs
                    // take only b_tem_cuoc_dv and b_tem_cuoc_dv_dtac as computed by cuoc_bs_temp.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double t = 0; t += b_tem_cuoc_dv;
                        double t1 = 0; t1 += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = t;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = t1;

                    }
                    else
                    {
                        // The cell was just set to 0, so tinh_cuoc_cod runs for 0, and the totals
                        // add whatever it leaves in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac to the
                        // service surcharges.
                        int b = Int32.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(b);
                        cuoc_bs_temp();
                        double a = 0, ss = 0;
                        a = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        ss = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = a;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = ss;
                    }

                    // Whichever branch ran, all COD-related cells are reset before advancing.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    next_cell(gr_lke, b_so_cot);
                }
                else
                {
                    // Thousands separators are stripped before parsing, e.g. "1,500,000" becomes
                    // 1500000. Text with a decimal point, or a value above 2,147,483,647, throws
                    // and is reported by the catch below without advancing.
                    int b = Int32.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(b);
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
                return;
            }
        }

        /// <summary>
        /// Shows the service-code list in ten_huyen and, on first use, builds b_dv and the
        /// comma-enclosed list b_ma_dv from se.b_dt_dv, which ktra_dv checks against; it never
        /// moves the focus.
        /// </summary>
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    DataTable d_dt = Cthuvien.se.b_dt_dv.Copy();

                    ten_huyen.Text = "";
                    for (int d_i = 0; d_i < d_dt.Rows.Count; d_i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + d_dt.Rows[d_i]["ma"].ToString() + "-" + d_dt.Rows[d_i]["ten"].ToString() + "; ";
                        b_ma_dv += "," + d_dt.Rows[d_i]["ma"].ToString();
                    }
                    b_dv = ten_huyen.Text;

                    b_ma_dv = b_ma_dv + ",";
                }
                else
                {
                    ten_huyen.Text = b_dv;
                }

            }
            catch { MessageBox.Show("Lỗi: Mã dịch vụ"); }
        }
        /// <summary>
        /// When the revenue dthu no longer equals tong_cuoc plus vat, splits it back into VAT,
        /// total fee, main fee and surcharge; dthu_qd is refreshed on every call.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {

            // These locals shadow the pricing methods of the same names and hold the row's current
            // values.
            Double cuoc_chinh1 = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            Double cuoc_bs1 = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            Double phu_phi1 = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            Double phu_phi = 0;
            Double tong_cuoc1 = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            Double vat1 = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string huyen1 = gr.ActiveRow.Cells["huyen"].Text.Trim();
            Double dthu1 = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            Double cuoc_phat1 = 0;
            try
            {
                if (dthu1 != (tong_cuoc1 + vat1))
                {
                    // With b_vat above 0 and chk_vat ticked, dthu is treated as including 10% VAT.
                    // E.g. dthu 100000 gives vat 9090.9 → 9091 and tong_cuoc 90909.1 → 90909,
                    // rounded away from zero to whole units for VND and to 4 decimals otherwise.
                    // Unticked, vat is 0 and tong_cuoc is all of dthu.
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked) // Công ty VAT
                        {
                            if (ma_nt.Text == "VND")
                            {
                                vat1 = Math.Round((dthu1 / 11), 0, MidpointRounding.AwayFromZero);
                                tong_cuoc1 = Math.Round((dthu1 / 11) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                vat1 = Math.Round((dthu1 / 11), 4, MidpointRounding.AwayFromZero);
                                tong_cuoc1 = Math.Round((dthu1 / 11) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            vat1 = 0;
                            tong_cuoc1 = dthu1 - vat1;
                        }
                    }
                    else
                    {
                        // With b_vat 0 or less, tong_cuoc keeps all of dthu and vat is still set
                        // to one eleventh of it.
                        tong_cuoc1 = dthu1;
                        if (ma_nt.Text == "VND")
                        {
                            vat1 = Math.Round((dthu1 / 11), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {

                            vat1 = Math.Round((dthu1 / 11), 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // cuoc_phat1 is the part of the total fee left after the extra-services charge
                    // cuoc_bs.
                    cuoc_phat1 = tong_cuoc1 - cuoc_bs1;
                    // A surcharge on cuoc_bs applies only when options ppnl_dv and ppnl_cod are
                    // both C, e.g. cuoc_bs 20000 at b_phu_phi 15 gives 3000; in every other case
                    // phu_phi stays 0.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            phu_phi = Math.Round(cuoc_bs1 * this.b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }

                    }
                    else
                    {
                        phu_phi = 0;
                    }
                    cuoc_phat1 -= phu_phi;
                    // dem, the decimal count used for non-VND currencies, is 4, or 2 for unit 231.
                    int dem = 4;
                    Cthuvien.se.se_nsd bse = Cthuvien.se.Fse_KTRA();
                    if (bse.ma_dvi == "231") dem = 2;
                    if (ma_nt.Text == "VND")
                    {

                        // For VND, cuoc_phat1 is split into a main fee by dividing by 1 plus the
                        // b_phu_phi percentage. Without option ppnl_hx, rows with huyen 1 divide
                        // by 1.2 plus that percentage and multiply back by 1.2, which keeps the
                        // 1.2 factor inside the main fee. Results are rounded to whole units.
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            cuoc_chinh1 = Math.Round(cuoc_phat1 / (1 + this.b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (huyen1 == "1") // 0-Trung tam tinh 1-Xa
                            {
                                cuoc_chinh1 = Math.Round((cuoc_phat1 / (1.2 + this.b_phu_phi / 100) * 1.2), 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                cuoc_chinh1 = Math.Round((cuoc_phat1 / (1 + this.b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }

                    }
                    else
                        cuoc_chinh1 = Math.Round(cuoc_phat1 / (1 + this.b_phu_phi / 100), dem, MidpointRounding.AwayFromZero);
                    // p_phi collects the cuoc_bs surcharge plus whatever of cuoc_phat1 did not go
                    // into the main fee, so cuoc_chinh + p_phi + cuoc_bs equals tong_cuoc.
                    phu_phi1 = phu_phi + cuoc_phat1 - cuoc_chinh1;
                    gr.ActiveRow.Cells["p_phi"].Value = phu_phi1;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cuoc_chinh1;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc1;
                    gr.ActiveRow.Cells["vat"].Value = vat1;

                    // Only USD is converted, at rate b_tg and rounded to whole units; every other
                    // currency copies dthu.
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu1 * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu1;
                    }
                }
                // The same conversion runs outside the check, so dthu_qd is updated even when dthu
                // still matches tong_cuoc plus vat.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu1 * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu1;
                }
                // Focus moves on only while b_enter is set; any exception shows a message and
                // leaves the focus on the cell.
                if (b_enter)
                    next_cell(gr, b_so_cot);

            }
            catch { MessageBox.Show("Lỗi: Mã dịch vụ"); }
        }
    }
}
