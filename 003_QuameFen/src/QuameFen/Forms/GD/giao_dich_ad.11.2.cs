using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using System.Collections.Generic;
using Cthuvien;
using static Cthuvien.se;
using ClosedXML.Excel;

using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

using System.Drawing.Printing;
using Infragistics.Shared;
using System.Threading.Tasks;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {
        /// <summary>
        /// Enter loads or locates the typed shipment. Any other key clears b_so_hieu_enter, so that
        /// flag is "1" only right after an Enter was handled.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            se_nsd b = se.Fse_KTRA();
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    gr_sua(gr_lke);
                    CT_TREO();

                    this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                    // A b_so_id_sdbs of "0" means no bill is open, so a new voucher is started and
                    // the list is emptied before BILL_CT looks up the shipment.
                    if (this.b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        this.ultraDataSource1.Rows.Clear();
                    }

                    BILL_CT();

                    // The lookup is case-insensitive on the typed text, which is matched
                    // upper-cased. A miss gives an index that makes the Rows access below throw,
                    // and the catch handles it.
                    int row_index = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        double b_tien = double.Parse(gr_lke.Rows[row_index].Cells["dthu"].Value.ToString());

                        // For these branches the cursor always goes into the grid row, whatever
                        // the revenue. Other branches clear the box for the next scan only when
                        // dthu is above zero.
                        if (b.ma_dvi == "650" || b.ma_dvi == "710" || b.ma_dvi == "720" ||
                           b.ma_dvi == "630" || b.ma_dvi == "730" || b.ma_dvi == "740" || b.ma_dvi == "743" || b.ma_dvi == "170" || b.ma_dvi == "171" || b.ma_dvi == "172" || b.ma_dvi == "680" || b.ma_dvi == "681" || b.ma_dvi == "682" || b.ma_dvi == "683" || b.ma_dvi == "684" || b.ma_dvi == "685" || b.ma_dvi == "686" || b.ma_dvi == "687" || b.ma_dvi == "688" || b.ma_dvi == "689" || b.ma_dvi == "690" || b.ma_dvi == "691" || b.ma_dvi == "760" || b.ma_dvi == "180" || b.ma_dvi == "181" || b.ma_dvi == "182" || b.ma_dvi == "183" || b.ma_dvi == "184" || b.ma_dvi == "110" || b.ma_dvi == "120" || b.ma_dvi == "150" || b.ma_dvi == "190" || b.ma_dvi == "641" || b.ma_dvi == "280" || b.ma_dvi == "300" || b.ma_dvi == "260" || b.ma_dvi == "310" || b.ma_dvi == "320" || b.ma_dvi == "620" || b.ma_dvi == "470" || b.ma_dvi == "330" || b.ma_dvi == "642" || b.ma_dvi == "380" || b.ma_dvi == "390" || b.ma_dvi == "400" || b.ma_dvi == "401" || b.ma_dvi == "290" || b.ma_dvi == "420" || b.ma_dvi == "430" || b.ma_dvi == "440" || b.ma_dvi == "460" || b.ma_dvi == "500" || b.ma_dvi == "220" || b.ma_dvi == "340" || b.ma_dvi == "660" || b.ma_dvi == "550" || b.ma_dvi == "510" || b.ma_dvi == "580" || b.ma_dvi == "240" || b.ma_dvi == "590" || b.ma_dvi == "591" || b.ma_dvi == "850" || b.ma_dvi == "900" || b.ma_dvi == "920" || b.ma_dvi == "910" || b.ma_dvi == "130" || b.ma_dvi == "700" || b.ma_dvi == "710" || b.ma_dvi == "720" || b.ma_dvi == "550" || b.ma_dvi == "750" || b.ma_dvi == "751")
                        {
                            gr_lke.Rows[row_index].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            if (b_tien > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[row_index].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }

                        }
                    }
                    catch
                    {
                        try
                        {
                            gr_lke.Rows[row_index].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        catch (Exception)
                        {
                            so_hieu.Text = "";
                            so_hieu.Focus();
                            b_so_hieu_enter = "1";
                        }
                    }
                }
                else
                {
                    so_hieu.Focus();
                    b_so_hieu_enter = "1";
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }

            // The date checkbox shows only while a bill is loaded and the NBO permission query
            // answers "C".
            if (this.b_so_id_sdbs != "0")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                {
                    chk_ngay.Visible = true;
                }
                else
                {
                    chk_ngay.Visible = false;
                }
            }
            else
                chk_ngay.Visible = false;

        }

        private void BILL_CT()
        {
            String so_hieu_ = this.so_hieu.Text;
            if (so_hieu_.Trim() != "")
            {

                int row_index = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_.ToUpper());
                // An existing row is simply activated. Only a shipment not yet in the grid is
                // fetched and treated as the bill being amended, which sets b_so_id_sdbs.
                if (row_index < 0)
                {
                    object[] b_gtri = { so_hieu_ };
                    DataTable b_dt = dbsql.Fdt_LKE(b_gtri, "CPN_SO_HIEU_CTU");
                    if (b_dt.Rows.Count > 0)
                    {
                        String b_so_id = b_dt.Rows[0]["so_id"].ToString();
                        String b_so_id_ctu = b_dt.Rows[0]["so_id_ctu"].ToString();
                        this.b_so_id_sdbs = b_dt.Rows[0]["so_id"].ToString();
                        this.btnchon.Visible = true;

                        KTRA_BILL_SDBS(b_so_id_ctu, b_so_id);
                    }
                    else
                    {
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                    }
                   

                }
                else
                {
                    gr_lke.Rows[row_index].Cells["so_hieu"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }

        private async void btn_in_Click(object sender, EventArgs e)
        {
            int b_in_stt=0;
            string b_kieu_xem = "";
            try
            {
                // If the template value is missing or not a number, the choice falls back to
                // template 0, and b_kieu_xem stays empty when that row cannot be read.
                b_in_stt = int.Parse(mau_in.Value.ToString());
            }
            catch
            {
            }

            try
            {
                b_kieu_xem = this.b_dt_in_bill.Rows[b_in_stt]["kieu_xem"].ToString();
            }
            catch
            {
            }
           

            se_nsd b_se = se.Fse_KTRA();

            string b_ten_file = "phieu_thu_400_ghep_a5";

            // Checks run in order, so branch 400 or 500 with template 5 goes to the API paths
            // before the wider branch list below, which also names 400 and 500.
            if ((b_se.ma_dvi=="400") && b_in_stt == 5)
            {
                await this.bill_detail_NOCrystalAsync(b_ten_file);
            }
            else if(b_se.ma_dvi == "500" && b_in_stt == 5)
            {
                //la tem api
                b_ten_file = "PHIEU_THU_500_5_ghep";
                await this.Tem_API_NOCrystal(b_ten_file);
            }
            else if (b_se.ma_dvi == "141" || b_se.ma_dvi == "181" || b_se.ma_dvi == "260" || b_se.ma_dvi == "330" || b_se.ma_dvi == "490" || b_se.ma_dvi == "700" || b_se.ma_dvi == "710" || b_se.ma_dvi == "830" || b_se.ma_dvi == "831" || b_se.ma_dvi == "930" || b_se.ma_dvi == "130" || b_se.ma_dvi == "400" || b_se.ma_dvi == "401" || b_se.ma_dvi == "402" || b_se.ma_dvi == "500" || b_kieu_xem== "pdf")
            {
                bill_a5_ttiep("X");


            }
            else if (b_se.ma_dvi == "210")
            {
                bill_a5("xem");
            }
            else if (b_se.ma_dvi == "948" || b_se.ma_dvi == "780")
            {
                bill_a5_ttiep("xem");
            }

            else
                bill_a5("xem");
        }

        private async System.Threading.Tasks.Task bill_detail_NOCrystalAsync(string b_ten_file)
        {
            se_nsd b_se = se.Fse_KTRA();

            DataSet b_kq = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable b_dt1 = new DataTable();
            DataTable b_dt0 = new DataTable();
            DataTable b_dt2 = new DataTable();
            DataTable b_dt3 = new DataTable();
            DataTable dt = new DataTable();
            List<string> b_bill_pdf = new List<string>();

            String b_print = "";
            string b_ghep_pdf = "K";
            string b_a4 = "K";
            string b_a5 = "K";

            DataTable b_chon = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref b_chon, gr_lke);
            string b_so_lien = this.so_in.Value.ToString();

            if (b_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

            progressBar1.Visible = true;

            progressBar1.Style = ProgressBarStyle.Marquee;


            DataTable b_dt_id_chon = b_chon.Copy();
            

            // Only the so_id column of the selected rows is kept and serialized as XML table "bp".
            // The procedure receives the chosen shipment ids in this form.
            bang.P_BO_COT(ref b_dt_id_chon, new string[] { "so_id" }, 1);
            b_dt_id_chon.TableName = "bp";
            string b_xml_id = bang.bang_xml(b_dt_id_chon);
            object[] b_gtri = { b_xml_id };
            string b_pro_in = "CPN_PHIEU_THU_DS";

            DataTable b_dt_in= dbsql.Fdt_LKE(b_gtri, b_pro_in);

            // When the procedure returns no rows, the progress bar stays visible, because it is
            // only hidden after the print call returns.
            if(b_dt_in.Rows.Count > 0)
            {
                try
                {

                    // The template name is fixed here, and the b_ten_file parameter is not used.
                    var result = await lenh.InDetailMaVachA5(b_dt_in, b_se.ma_dvi, b_se.nsd, b_se.pas, "phieu_thu_400_ghep_a5", b_se.ten_db);

                    this.progressBar1.Visible = false;

                    if (!result.Success)
                    {
                        MessageBox.Show(result.ErrorMessage, "Lỗi hệ thống", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                } catch (Exception ex) { }
            }


        }

        private async System.Threading.Tasks.Task Tem_API_NOCrystal(string b_ten_file)
        {
            se_nsd b_se = se.Fse_KTRA();

            DataSet b_kq = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable b_dt1 = new DataTable();
            DataTable b_dt0 = new DataTable();
            DataTable b_dt2 = new DataTable();
            DataTable b_dt3 = new DataTable();
            DataTable dt = new DataTable();
            List<string> b_bill_pdf = new List<string>();

            String b_print = "";
            string b_ghep_pdf = "K";
            string b_a4 = "K";
            string b_a5 = "K";

            DataTable b_chon = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref b_chon, gr_lke);
            string b_so_lien = this.so_in.Value.ToString();

            if (b_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

            progressBar1.Visible = true;

            progressBar1.Style = ProgressBarStyle.Marquee;


            DataTable b_dt_id_chon = b_chon.Copy();


            bang.P_BO_COT(ref b_dt_id_chon, new string[] { "so_id" }, 1);
            b_dt_id_chon.TableName = "bp";
            string b_xml_id = bang.bang_xml(b_dt_id_chon);
            object[] b_gtri = { b_xml_id };
            string b_pro_in = "CPN_PHIEU_THU_DS";
            // Branch 500 takes its label data from a separate procedure. All other branches use
            // the same receipt list as bill_detail_NOCrystalAsync.
            if (b_se.ma_dvi == "500")
            {
                b_pro_in = "CPN_PHIEU_THU_DS_TEM_API";
            }

            DataTable b_dt_bill = dbsql.Fdt_LKE(b_gtri, b_pro_in);

            progressBar1.Value= 2;
            string b_so_hieu = "";

            DataTable b_dt_in = new DataTable();
            b_dt_in.Columns.Add("nguoinhan");
            b_dt_in.Columns.Add("diachi");
            b_dt_in.Columns.Add("sohieu");
            b_dt_in.Columns.Add("ghichu");
            b_dt_in.Columns.Add("nguoinhan_1");
            b_dt_in.Columns.Add("diachi_1");
            b_dt_in.Columns.Add("sohieu_1");
            b_dt_in.Columns.Add("ghichu_1");
            b_dt_in.Columns.Add("nguoinhan_2");
            b_dt_in.Columns.Add("diachi_2");
            b_dt_in.Columns.Add("sohieu_2");
            b_dt_in.Columns.Add("ghichu_2");
            int b_dem_in=0;
            string b_mavach="";
            string b_qrcode="";
            for (int b_j = 0; b_j < b_dt_bill.Rows.Count; b_j++)
            {
                try
                {
                    b_dt_in.Rows.Add();

                    
                    b_so_hieu = b_dt_bill.Rows[b_j]["sohieu"].ToString();

                    //tao bill tmoi

                    b_dt_in.Rows[b_dem_in][0] = b_dt_bill.Rows[b_j]["nguoinhan"];
                    b_dt_in.Rows[b_dem_in][1] = b_dt_bill.Rows[b_j]["diachi"];
                    b_dt_in.Rows[b_dem_in][2] = b_dt_bill.Rows[b_j]["sohieu"];
                    b_dt_in.Rows[b_dem_in][3] = b_dt_bill.Rows[b_j]["ghichu"];
                    

                    // When a second bill exists, b_j moves onto it, so the third-bill check below
                    // reads b_j + 1 as the bill after that.
                    if ((b_j+1) < b_dt_bill.Rows.Count)
                    {
                        b_dt_in.Rows[b_dem_in][4] = b_dt_bill.Rows[b_j+1]["nguoinhan"];
                        b_dt_in.Rows[b_dem_in][5] = b_dt_bill.Rows[b_j+1]["diachi"];
                        b_dt_in.Rows[b_dem_in][6] = b_dt_bill.Rows[b_j+1]["sohieu"];
                        b_dt_in.Rows[b_dem_in][7] = b_dt_bill.Rows[b_j+1]["ghichu"];

                        b_j++;
                    }
                    else
                    {
                        b_dt_in.Rows[b_dem_in][4] = "";
                        b_dt_in.Rows[b_dem_in][5] = "";
                        b_dt_in.Rows[b_dem_in][6] = "";
                        b_dt_in.Rows[b_dem_in][7] = "";
                        b_j++;

                        b_dt_in.Rows[b_dem_in][8] = "";
                        b_dt_in.Rows[b_dem_in][9] = "";
                        b_dt_in.Rows[b_dem_in][10] = "";
                        b_dt_in.Rows[b_dem_in][11] = "";
                        b_j++;
                    }
                    //bill thu3
                    if ((b_j + 1) < b_dt_bill.Rows.Count)
                    {
                        b_dt_in.Rows[b_dem_in][8] = b_dt_bill.Rows[b_j + 1]["nguoinhan"];
                        b_dt_in.Rows[b_dem_in][9] = b_dt_bill.Rows[b_j + 1]["diachi"];
                        b_dt_in.Rows[b_dem_in][10] = b_dt_bill.Rows[b_j + 1]["sohieu"];
                        b_dt_in.Rows[b_dem_in][11] = b_dt_bill.Rows[b_j + 1]["ghichu"];
                        b_j++;
                    }
                    else
                    {
                        b_dt_in.Rows[b_dem_in][8] = "";
                        b_dt_in.Rows[b_dem_in][9] = "";
                        b_dt_in.Rows[b_dem_in][10] = "";
                        b_dt_in.Rows[b_dem_in][11] = "";
                    }

                    // b_dem_in tracks the output row separately from b_j, since b_j steps up to
                    // three bills per pass. It only advances when the whole pass succeeds.
                    b_dem_in++;
                }
                catch (Exception ex)
                {
                }
            }


            try
            {
                progressBar1.Value = 3;
            }
            catch { }

            // An empty bill list still leaves b_dt_in with no rows, so nothing is sent to the
            // print service and the progress bar stays visible.
            if (b_dt_in.Rows.Count > 0)
            {
                try
                {

                    var result = await lenh.InDetailMaVachA5(b_dt_in, b_se.ma_dvi, b_se.nsd, b_se.pas, b_ten_file, b_se.ten_db);

                    this.progressBar1.Visible = false;

                    if (!result.Success)
                    {
                        MessageBox.Show(result.ErrorMessage, "Lỗi hệ thống", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex) { }
            }

            
        }


        
    }
}
