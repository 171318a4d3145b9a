/*
 * Manages the bill list of a dropship voucher in a grid form. P_CTU_CT loads the voucher detail
 * through three stored procedures. The Excel export uses that detail. When the voucher name field
 * loses focus, the handler either starts a new voucher or, for unit "520", stamps the chosen
 * customer onto every grid row and recalculates charges. Deleting a bill removes it on the server
 * first and then from gr_lke. The handlers share the current voucher id b_so_id_ctu, the gr_lke
 * grid and the b_xoa_dong flag.
 */
using Cthuvien;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.Editors.IpAddress;
using DevComponents.Schedule;
using DevComponents.Schedule.Model;
using Infragistics.Win.UltraWinGrid;

using Infragistics.Shared;
using Infragistics.Win.UltraWinDataSource;
using System.Net.Http.Headers;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : Cthuvien.fnhap
    {      
        

        /// <summary>
        /// Calls three procedures with the same two arguments and adds their tables in call order.
        /// Callers index the result by position, so Tables[0] always holds the
        /// CPN_CTU_CHI_TIET_2_1_510 result.
        /// </summary>
        DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            DataSet kq_store = new DataSet();
            object[] _List = new object[] { b_so_id_ctu, b_so_id };
            DataTable dt1 = dbsql.Fdt_LK_DR(_List, "CPN_CTU_CHI_TIET_2_1_510");
            kq_store.Tables.Add(dt1);
            DataTable dt2 = dbsql.Fdt_LK_DR(_List, "CPN_CTU_CHI_TIET_1_2");
            kq_store.Tables.Add(dt2);
            DataTable dt3 = dbsql.Fdt_LK_DR(_List, "CPN_CTU_CHI_TIET_1_3");
            kq_store.Tables.Add(dt3);
            return kq_store;
        }





        


        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            DataTable dt_them = grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked == false && ten_ctu.Text.ToString().Trim() == "")
            {
                // dt_them is passed by ref before the row count below is read, so that count is
                // taken from whatever table P_DON leaves behind.
                bang.P_DON(ref dt_them, "so_hieu");

            }

            // A voucher that is still unsaved (id "0") with zero or one row is treated as new. For
            // example, two rows under id "0" take the else branch instead.
            if ((b_so_id_ctu == "0" && (dt_them.Rows.Count == 0 || dt_them.Rows.Count == 1)))
            {
                ctu_moi();
            }
            else
            {
                se.se_nsd b_kytu = se.Fse_KTRA();
                if(b_kytu.ma_dvi == "520")
                {
                    string b_ma_kh = ten_ctu.SelectedRow.Cells["ma"].Text;
                    if(dt_them.Rows.Count > 0)
                    {
                        // gr_lke.Rows is indexed by the dt_them row index, so this relies on the
                        // grid and the table having the same row order and count.
                        for (int i = 0; i < dt_them.Rows.Count; i++)
                        {
                            gr_lke.Rows[i].Cells["ma_kh"].Value = b_ma_kh;
                            gr_lke.Rows[i].Cells["ch_ct"].Value = "1";

                            // Both charge recalculations run after ma_kh and ch_ct are written, so
                            // they see the new customer.
                            cuoc_chinh_dong(i);
                            cuoc_bs_dong(i);
                        }
                    }
                }
            }
        }









        private void btn_excel_Click(object sender, EventArgs e)
        {
            se.se_nsd b_kytu = se.Fse_KTRA();
            DataSet _dsx = new DataSet();
            DataTable _chu = new DataTable();
            DataTable _bk = new DataTable();
            DataTable _BKE_API = new DataTable();
            // Passing "0" as the second id means only the voucher id selects the detail rows.
            DataSet kq_store = P_CTU_CT(b_so_id_ctu, "0");
            DataTable dt = kq_store.Tables[0];
            // Units 640, 350 and 400 get a plain export of the detail table and skip the template
            // path.
            if (b_kytu.ma_dvi == "640" || b_kytu.ma_dvi == "350" || b_kytu.ma_dvi=="400")
            {
                bang.Excel_FromDataTable(dt);
                return;
            }

            _bk = dt.Copy();
            _bk.TableName = "BK";

            DataTable _ch = new DataTable();
            _ch.TableName = "CH";
            _ch.Columns.Add("ngay_ht", typeof(string));
            _ch.Columns.Add("ten_bke", typeof(string));
            // CH is a one-row header table holding the date and voucher name, alongside the BK
            // detail table.
            _ch.Rows.Add();
            _ch.Rows[0]["ngay_ht"] = ngay_nh.Text;
            _ch.Rows[0]["ten_bke"] = ten_ctu.Text;

            _dsx.Tables.Add(_bk);
            _dsx.Tables.Add(_ch);

            string file = "";
            string b_tt = "BKE_CT";

          
            // Unit 360 uses its own template, so the file read becomes BKE_CT_360.xml instead of
            // BKE_CT.xml.
            if(b_kytu.ma_dvi == "360")
            {
                b_tt = "BKE_CT_360";
            }
            try
            {   
                float b_r = 0;
                float c_r = 0;
                try
                {
                    b_r = 0;
                    c_r = 0;
                }
                catch { };

                // The two margin-like float arguments are always zero here. The generated file
                // path comes back through the ref parameter.
                c_excelmau.InputExcel(_dsx, b_tt + ".xml", "output/", ref file, b_kytu.ten_sv, b_r, c_r, 0.0f, 0.0f);


            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message);

            }
        }

        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            DialogResult boCancel;
            boCancel = MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo);
            if (boCancel == DialogResult.Yes)
            {
                try
                {
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    // An empty so_id means the row was never saved, so it is removed from the grid
                    // only, with no server call.
                    if (b_so_id == "")
                    {
                        // b_xoa_dong is "C" only while the grid row is being deleted and returns
                        // to "K" right after.
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }


                    object[] _List = new object[] { b_so_id };
                    try
                    {
                        // The grid row is removed only if the server delete does not throw. On an
                        // error the row stays and the message is shown.
                        dbsql.P_GOIHAM(_List, "CPN_BILL_XOA");
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        MessageBox.Show("Xóa bưu phẩm thành công");

                    }
                    catch (SqlException ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                        return;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                        return;
                    }
                }
                catch (Exception f)
                {
                    MessageBox.Show(f.Message);
                }             
            }
        }




    }
}
