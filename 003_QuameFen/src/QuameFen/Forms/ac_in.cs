/*
 * Prints delivery bills in bulk for one customer, either as one receipt form per bill number or as
 * barcode labels packed three to a row. On load the customer combo is filled from a filtered copy
 * of the shared customer table, and leaving the combo writes the chosen code back into its text,
 * which the receipt path then looks up. Both print paths open the printer dialog and take the bill
 * count from the number range, or from the quantity field when the range start is 0. They then
 * hand their DataTables in a DataSet to a Crystal Reports .rpt whose name depends on ma_dvi.
 * GetCode128B supplies the barcode text for the label path.
 */
using System;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;
using QuameFen;
using Infragistics.Win;
using System.Drawing;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinDataSource;

namespace QuameFen.Forms
{
    public class ac_in : fnhap
    {
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Cthuvien.nut btn_nhap;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        /// <summary>
        /// tu_so and den_so form an inclusive bill number range; when tu_so is 0, so_luong gives
        /// the count instead.
        /// </summary>
        private Cthuvien.so tu_so;
        private Cthuvien.so den_so;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Cthuvien.so so_luong;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Cthuvien.DR_nhapW ma;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Cthuvien.nd ten_nv;
        private PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Cthuvien.nd dchi;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        /// <summary>
        /// seri is put in front of every bill number, and ma_c is appended after it in label mode
        /// only; both fields force upper case.
        /// </summary>
        private Cthuvien.ma seri;
        private Cthuvien.nut btn_tem;
        private Cthuvien.ma ma_c;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private System.ComponentModel.IContainer components = null;

        public ac_in()
        {
            InitializeComponent();
			
        }

        private void ultraLabel2_Click(object sender, EventArgs e)
        {
        }

        private void nhom_cp_Load(object sender, EventArgs e)
        {
        }

		private void nhom_cp_KeyDown(object sender, KeyEventArgs e)
		{
			// Closes the form when Escape is pressed.
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		private void lbl1_Click(object sender, EventArgs e)
		{

		}


        void CHUYEN_HANG()
        {
        }

		private void gr_ctu_Click(object sender, EventArgs e)
		{
			CHUYEN_HANG();
		}

		private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
		{
		  
			CHUYEN_HANG();
		}

		/// <summary>
		/// Passes an empty mode, so bill_a5_ttiep sends each form to the printer instead of opening
		/// a preview.
		/// </summary>
		private void btn_nhap_Click_1(object sender, EventArgs e)
		{
			bill_a5_ttiep("");
		}

		/// <summary>
		/// Prints one report per bill, reusing a single-row customer table that gets extra columns
		/// for staff, address and, for some ma_dvi values, serial or barcode fields.
		/// </summary>
		private void bill_a5_ttiep(string b_kieu)
		{
            int j;
            se.se_nsd Fse_KTRA = se.Fse_KTRA();
            DataTable dt_in = new DataTable(); DataTable dt_ct = new DataTable();
            string printerName = "";
            printDialog1.Document = printDocument1;
            // If the dialog is not confirmed, printerName stays empty and printing still goes
            // ahead with it.
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                printerName = printDocument1.PrinterSettings.PrinterName;
            }

            int n = chuyen.OBJ_I(so_luong.Value);
            if (tu_so.Value.ToString() != "0")
            {
                // The range is inclusive: tu_so 100 and den_so 105 give n = 6.
                n = int.Parse(den_so.Value.ToString()) - int.Parse(tu_so.Value.ToString()) + 1;
                // A negative count only shows a message; the loop below then runs no passes,
                // because j < n fails at once.
                if (n < 0)
                {
                    System.Windows.Forms.MessageBox.Show("loi:số không hợp lệ:loi");
                }
            }

            if (n == 0)
            {
                MessageBox.Show("Lỗi: Số lượng bill!");
                return;
            }
            // The code typed in the combo must exist in se.b_dt_ma_kh, which ac_in_Load fills when
            // it is empty.
            int row_num = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma.Text);
            if (row_num < 0)
            {
                MessageBox.Show("Lỗi: Mã khách hàng!");
                return;
            }
            object[] p = { ma.Text };
            if (Fse_KTRA.ma_dvi == "120" || Fse_KTRA.ma_dvi == "730" || Fse_KTRA.ma_dvi == "550")
            {
                dt_in = dbsql.Fdt_LKE(p, "PHD_MA_KH_TT_120");
            }
            else
                dt_in = dbsql.Fdt_LKE(p, "PHD_MA_KH_TT");

            if (Fse_KTRA.ma_dvi == "120" || Fse_KTRA.ma_dvi == "550")
            {
                dt_in.Columns.Add("ma_kh", typeof(string));
                // Later lines write only to Rows[0], so the lookup must return at least one row.
                dt_in.Rows[0]["ma_kh"] = ma.Text;
            }
            if (Fse_KTRA.ma_dvi == "250")
            {
                dt_in.Columns.Remove("dien_thoai");
            }
            dt_in.Columns.Add("ten_nv", typeof(string));
            dt_in.Rows[0]["ten_nv"] = ten_nv.Text;
            dt_in.Columns.Add("dchi_phat", typeof(string));
            dt_in.Rows[0]["dchi_phat"] = dchi.Text;

            // The report name depends on ma_dvi; other units read it from the ten_bc column of
            // PBP_KIEU_BC. If that lookup fails, the message is shown and "phieu_thu" is kept.
            string frm = "phieu_thu";
            try
            {
                if (Fse_KTRA.ma_dvi == "540")
                {
                    frm = "phieu_thu_win_540";
                }
                else if (Fse_KTRA.ma_dvi == "550")
                {
                    frm = "phieu_thu_win_550";
                }
                else if (Fse_KTRA.ma_dvi == "160")
                {
                    frm = "phieu_thu_win_160";
                }
                else if (Fse_KTRA.ma_dvi == "730")
                {
                    frm = "phieu_thu_730_1";
                }
                else if (Fse_KTRA.ma_dvi == "840")
                {
                    frm = "phieu_thu_win_840";
                }
                else if (Fse_KTRA.ma_dvi == "330")
                {
                    frm = "phieu_thu_win_330";
                }
                else
                {
                    DataTable tbo1 = dbsql.Fdt_LKE((object)"PHIEU_THU_2", "PBP_KIEU_BC");
                    frm = tbo1.Rows[0]["ten_bc"].ToString();
                }
            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("loi:" + ex.Message);
            }


            for (j = 0; j < n; j++)
            {
                try
                {
                    // The name is set before copying, so every copy added to the DataSet carries
                    // it.
                    dt_in.TableName = "TSO";

                    if (Fse_KTRA.ma_dvi == "730")
                    {
                        if (j == 0)
                        {
                            // Added only on the first pass, because dt_in keeps its columns across
                            // passes and adding a column name twice throws.
                            dt_in.Columns.Add("so_hieu", typeof(string));
                            dt_in.Columns.Add("barcode", typeof(string));

                        }
                        // For example, seri "AB", tu_so 100 and j 2 give so_hieu "AB102" and
                        // barcode "*AB102*".
                        dt_in.Rows[0]["so_hieu"] = seri.Text.Trim() + (int.Parse(tu_so.Value.ToString()) + j).ToString();
                        dt_in.Rows[0]["barcode"] = "*" + seri.Text.Trim() + (int.Parse(tu_so.Value.ToString()) + j).ToString() + "*";

                    }

                    if (Fse_KTRA.ma_dvi == "840")
                    {
                        if (j == 0)
                        {
                            dt_in.Columns.Add("dt_nnhan", typeof(string));
                            dt_in.Columns.Add("tinh", typeof(string));
                        }

                        // Only tinh is filled; dt_nnhan stays empty on every pass.
                        dt_in.Rows[0]["tinh"] = "Hà Nội";

                    }


                    DataSet adsua = new DataSet();
                    // Copies are added because a DataTable can belong to only one DataSet; adding
                    // dt_in itself again on the next pass would throw.
                    adsua.Tables.Add(dt_ct.Copy());
                    adsua.Tables.Add(dt_in.Copy());
                    // Any failure inside one pass is caught, so the loop goes on to the next bill.
                    if (b_kieu == "xem")
                    {
                        new BC_KT(adsua, frm + ".rpt", "").Show();
                    }
                    else
                    {
                        new BC_KT_printname(adsua, frm + ".rpt", "1", printerName);
                    }
                }
                catch (Exception)
                {
                }

            }


        }

        /// <summary>
        /// Builds one table of labels, three per row, covering tu_so to den_so, and prints it once
        /// as a single report.
        /// </summary>
        private void bill_tem_ttiep(string b_kieu)
        {
            se.se_nsd Fse_KTRA = se.Fse_KTRA();
            DataTable dt_in = new DataTable(); DataTable dt_ma = new DataTable();
            string printerName = "";
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                printerName = printDocument1.PrinterSettings.PrinterName;
            }

            // Each group of three columns holds one label: bill number, Code 128 text and customer
            // code.
            dt_ma.Columns.Add("so_bill");
            dt_ma.Columns.Add("barcode");
            dt_ma.Columns.Add("ma_kh");

            dt_ma.Columns.Add("so_bill_1");
            dt_ma.Columns.Add("barcode_1");
            dt_ma.Columns.Add("ma_kh_1");

            dt_ma.Columns.Add("so_bill_2");
            dt_ma.Columns.Add("barcode_2");
            dt_ma.Columns.Add("ma_kh_2");

            int j = 0;
            int k = 0;
            int n = chuyen.OBJ_I(so_luong.Value);
            if (tu_so.Value.ToString() != "0")
            {
                n = int.Parse(den_so.Value.ToString()) - int.Parse(tu_so.Value.ToString()) + 1;
                if (n < 0)
                {
                    System.Windows.Forms.MessageBox.Show("loi:số không hợp lệ:loi");
                }
            }
            if (n == 0)
            {
                MessageBox.Show("Lỗi: Số lượng bill!");
                return;
            }
            // The label numbers come from the range fields directly; n is used only for the zero
            // check and the limit below.
            j = int.Parse(tu_so.Value.ToString());
            k = int.Parse(den_so.Value.ToString());
            string string2 = seri.Text;
            string string1 = ma_c.Text.Trim();
            int a1 = 0;
            string string_si1 = "";

            // Unit 615 is capped at 21 bills per print.
            if (Fse_KTRA.ma_dvi == "615" & n > 21)
            {
                MessageBox.Show("Lỗi: Số lượng bill không quá 21!");
                return;
            }
            else
            {
                string ma_khh = ((Infragistics.Win.UltraWinGrid.UltraCombo)ma).Value.ToString();
                // Each pass fills three labels and moves j forward twice inside the body, plus
                // once in the loop header. For example, 1 to 6 gives rows 1,2,3 and 4,5,6, and the
                // loop ends with j at 7.
                for (; j <= k; j++)
                {
                    dt_ma.Rows.Add();
                    // Label number is prefix, number, suffix: seri "HN", j 7 and ma_c "X" give
                    // "HN7X".
                    dt_ma.Rows[a1][0] = string2 + j.ToString() + string1;
                    string_si1 = GetCode128B(dt_ma.Rows[a1][0].ToString());
                    dt_ma.Rows[a1][1] = string_si1;
                    dt_ma.Rows[a1][2] = ma_khh;
                    j++;
                    dt_ma.Rows[a1][3] = string2 + j.ToString() + string1;
                    string_si1 = GetCode128B(dt_ma.Rows[a1][3].ToString());
                    dt_ma.Rows[a1][4] = string_si1;
                    dt_ma.Rows[a1][5] = ma_khh;
                    j++;
                    dt_ma.Rows[a1][6] = string2 + j.ToString() + string1;
                    string_si1 = GetCode128B(dt_ma.Rows[a1][6].ToString());
                    dt_ma.Rows[a1][7] = string_si1;
                    dt_ma.Rows[a1][8] = ma_khh;
                    a1++;
                }

                // Unit 200 uses its own label report; all others share this one.
                string frm = "PHIEU_THU_350_WIN";
                if (Fse_KTRA.ma_dvi == "200")
                {
                    frm = "PHIEU_THU_200_WIN";
                }

                try
                {
                    dt_in.TableName = "TSO";
                    DataSet adsua = new DataSet();
                    adsua.Tables.Add(dt_ma.Copy());
                    adsua.Tables.Add(dt_in.Copy());
                    if (b_kieu == "xem")
                    {
                        new BC_KT(adsua, frm + ".rpt", "").Show();
                    }
                    else
                    {
                        new BC_KT_printname(adsua, frm + ".rpt", "1", printerName);
                    }
                }
                catch (Exception)
                {
                }
            }
        }


     
        /// <summary>
        /// Computes a Code 128 set B checksum with weights by position and wraps the input between
        /// the characters with codes 204 and 206. For example, "A1" gives 104 + (65−32)×1 +
        /// (49−32)×2 = 171, then 171 mod 103 = 68, and 68 + 32 = 100, so the check character is
        /// 'd'.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            string barcodeString = "";

            int Code128Chksum = 104;//Start code B=104,start code A=103

            #region Convert string to Code128 special Char
            for (int i = 0; i < inputData.Length; i++)
            {
                // Characters from space upward count as their code minus 32; control characters
                // count as their code plus 64.
                if (inputData[i] >= ' ')
                {
                    Code128Chksum += (inputData[i] - 32) * (i + 1);
                }
                else
                {
                    Code128Chksum += (inputData[i] + 64) * (i + 1);
                }
            }

            Code128Chksum %= 103;

            // After the modulo the checksum is 0 to 102. Values below 95 shift by 32 into
            // printable characters; higher ones shift by 100.
            if (Code128Chksum < 95)
            {
                Code128Chksum += 32;
            }
            else
            {
                Code128Chksum += 100;
            }

            barcodeString = System.Convert.ToChar(204).ToString() + inputData.ToString() + System.Convert.ToChar(Code128Chksum).ToString() + System.Convert.ToChar(206).ToString();
            #endregion Convert string to Code128 special Char

            return barcodeString;
        }

    
    
        private void ac_in_Load(object sender, EventArgs e)
        {
          
           
            
           
            se.se_nsd Fse_KTRA = se.Fse_KTRA();
            // The shared customer table is loaded only when empty, so later opens reuse it.
            if (se.b_dt_ma_kh.Rows.Count < 1) se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            DataTable dt2 = new DataTable();
            // The work is done on a copy, so the row and column changes below leave the shared
            // table untouched.
            dt2 = se.b_dt_ma_kh.Copy();
            // bang.P_BO_HANG is applied for loai 2 and 3, then P_BO_COT with the listed columns
            // and P_DOI_VTRI on ma and ten, before the copy is bound to the combo.
            bang.P_BO_HANG(ref dt2, "loai", "2");
            bang.P_BO_HANG(ref dt2, "loai", "3");
            bang.P_BO_COT(ref dt2, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten_tat","mat_khau" });
            bang.P_DOI_VTRI(ref dt2, "ma", "ten");
            ma.DataSource = dt2;
            
            // The label button is made visible for unit 150.
            if (Fse_KTRA.ma_dvi == "150")
            {
                btn_tem.Visible = true;
            }
        }

        private void ma_Leave(object sender, EventArgs e)
        {
            try
            {
                // Copies the code cell of the selected row into the text, because bill_a5_ttiep
                // looks the customer up by ma.Text. With no row selected, this line throws and the
                // message is shown.
                ma.Text = this.ma.SelectedRow.Cells["ma"].Text;
            }
            catch
            {
                MessageBox.Show("lỗi: chưa chọn mã kh");
            }
        }

        /// <summary>
        /// Prints labels straight to the chosen printer, since the empty mode skips preview.
        /// </summary>
        private void nut1_Click(object sender, EventArgs e)
        {
            bill_tem_ttiep("");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the data source created in InitializeComponent, so disposing it
            // releases that as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("mau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nhom");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("do_dai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_lien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_to");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_nhap = new Cthuvien.nut();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.tu_so = new Cthuvien.so();
            this.den_so = new Cthuvien.so();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.so_luong = new Cthuvien.so();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ma = new Cthuvien.DR_nhapW();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ten_nv = new Cthuvien.nd();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.dchi = new Cthuvien.nd();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.seri = new Cthuvien.ma();
            this.btn_tem = new Cthuvien.nut();
            this.ma_c = new Cthuvien.ma();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tu_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.den_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_luong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_nv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_c)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(77, 17);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(69, 24);
            this.ultraLabel4.TabIndex = 103;
            this.ultraLabel4.Text = "Mã KH";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(6, 54);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(64, 24);
            this.ultraLabel9.TabIndex = 107;
            this.ultraLabel9.Text = "Từ số";
            // 
            // btn_nhap
            // 
            this.btn_nhap.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.btn_nhap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_nhap.Location = new System.Drawing.Point(124, 230);
            this.btn_nhap.Name = "btn_nhap";
            this.btn_nhap.Size = new System.Drawing.Size(75, 25);
            this.btn_nhap.TabIndex = 7;
            this.btn_nhap.Text = "In";
            this.btn_nhap.Click += new System.EventHandler(this.btn_nhap_Click_1);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9});
            this.ultraDataSource2.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // tu_so
            // 
            this.tu_so.AlwaysInEditMode = true;
            appearance7.TextHAlignAsString = "Right";
            this.tu_so.Appearance = appearance7;
            this.tu_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tu_so.gchu = "";
            this.tu_so.Location = new System.Drawing.Point(77, 47);
            this.tu_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tu_so.Name = "tu_so";
            this.tu_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.tu_so.PromptChar = ' ';
            this.tu_so.Size = new System.Drawing.Size(81, 25);
            this.tu_so.so_nguyen = 13;
            this.tu_so.TabIndex = 1;
            // 
            // den_so
            // 
            this.den_so.AlwaysInEditMode = true;
            appearance8.TextHAlignAsString = "Right";
            this.den_so.Appearance = appearance8;
            this.den_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.den_so.gchu = "";
            this.den_so.Location = new System.Drawing.Point(277, 54);
            this.den_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.den_so.Name = "den_so";
            this.den_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.den_so.PromptChar = ' ';
            this.den_so.Size = new System.Drawing.Size(89, 25);
            this.den_so.so_nguyen = 13;
            this.den_so.TabIndex = 2;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(192, 55);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(40, 24);
            this.ultraLabel1.TabIndex = 112;
            this.ultraLabel1.Text = "Đến số";
            // 
            // so_luong
            // 
            appearance9.TextHAlignAsString = "Right";
            this.so_luong.Appearance = appearance9;
            this.so_luong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.so_luong.gchu = "";
            this.so_luong.Location = new System.Drawing.Point(77, 116);
            this.so_luong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.so_luong.Name = "so_luong";
            this.so_luong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.so_luong.PromptChar = ' ';
            this.so_luong.Size = new System.Drawing.Size(49, 25);
            this.so_luong.so_nguyen = 13;
            this.so_luong.TabIndex = 4;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(6, 123);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(64, 24);
            this.ultraLabel2.TabIndex = 115;
            this.ultraLabel2.Text = "Số lượng";
            // 
            // ma
            // 
            this.ma.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ma.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma.DisplayLayout.Appearance = appearance10;
            this.ma.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.ma.DisplayLayout.GroupByBox.Appearance = appearance11;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
            this.ma.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
            this.ma.DisplayLayout.MaxColScrollRegions = 1;
            this.ma.DisplayLayout.MaxRowScrollRegions = 1;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma.DisplayLayout.Override.ActiveCellAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Highlight;
            appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.ma.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            this.ma.DisplayLayout.Override.CardAreaAppearance = appearance16;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma.DisplayLayout.Override.CellAppearance = appearance17;
            this.ma.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma.DisplayLayout.Override.CellPadding = 0;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.ma.DisplayLayout.Override.GroupByRowAppearance = appearance18;
            appearance19.TextHAlignAsString = "Left";
            this.ma.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.ma.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            this.ma.DisplayLayout.Override.RowAppearance = appearance20;
            this.ma.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
            this.ma.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma.kieu = null;
            this.ma.Location = new System.Drawing.Point(172, 12);
            this.ma.Name = "ma";
            this.ma.Size = new System.Drawing.Size(140, 22);
            this.ma.TabIndex = 0;
            this.ma.ten = "";
            this.ma.Leave += new System.EventHandler(this.ma_Leave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(6, 156);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(64, 33);
            this.ultraLabel3.TabIndex = 118;
            this.ultraLabel3.Text = "Nhân viên giao nhận";
            // 
            // ten_nv
            // 
            this.ten_nv.f_sht_tkhao = "";
            this.ten_nv.f_tkhao = "";
            this.ten_nv.ktc = "C";
            this.ten_nv.Location = new System.Drawing.Point(77, 156);
            this.ten_nv.Name = "ten_nv";
            this.ten_nv.Size = new System.Drawing.Size(384, 21);
            this.ten_nv.TabIndex = 5;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // dchi
            // 
            this.dchi.f_sht_tkhao = "";
            this.dchi.f_tkhao = "";
            this.dchi.ktc = "C";
            this.dchi.Location = new System.Drawing.Point(77, 191);
            this.dchi.Name = "dchi";
            this.dchi.Size = new System.Drawing.Size(384, 21);
            this.dchi.TabIndex = 6;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(6, 195);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(64, 33);
            this.ultraLabel5.TabIndex = 120;
            this.ultraLabel5.Text = "Địa chỉ nhận";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(6, 84);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(40, 24);
            this.ultraLabel6.TabIndex = 122;
            this.ultraLabel6.Text = "Mã đầu";
            // 
            // seri
            // 
            appearance22.ForeColor = System.Drawing.Color.MediumBlue;
            appearance22.TextHAlignAsString = "Center";
            this.seri.Appearance = appearance22;
            this.seri.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.seri.f_sht_tkhao = "";
            this.seri.f_tkhao = "";
            this.seri.gchu = "";
            this.seri.kt_loc = "/:";
            this.seri.ktra = "";
            this.seri.lke = "";
            this.seri.Location = new System.Drawing.Point(77, 80);
            this.seri.Name = "seri";
            this.seri.Size = new System.Drawing.Size(81, 21);
            this.seri.TabIndex = 3;
            this.seri.ten = "";
            // 
            // btn_tem
            // 
            this.btn_tem.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.btn_tem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_tem.Location = new System.Drawing.Point(205, 230);
            this.btn_tem.Name = "btn_tem";
            this.btn_tem.Size = new System.Drawing.Size(75, 25);
            this.btn_tem.TabIndex = 123;
            this.btn_tem.Text = "In Tem";
            this.btn_tem.Click += new System.EventHandler(this.nut1_Click);
            // 
            // ma_c
            // 
            appearance23.ForeColor = System.Drawing.Color.MediumBlue;
            appearance23.TextHAlignAsString = "Center";
            this.ma_c.Appearance = appearance23;
            this.ma_c.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma_c.f_sht_tkhao = "";
            this.ma_c.f_tkhao = "";
            this.ma_c.gchu = "";
            this.ma_c.kt_loc = "/:";
            this.ma_c.ktra = "";
            this.ma_c.lke = "";
            this.ma_c.Location = new System.Drawing.Point(277, 85);
            this.ma_c.Name = "ma_c";
            this.ma_c.Size = new System.Drawing.Size(89, 21);
            this.ma_c.TabIndex = 125;
            this.ma_c.ten = "";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(192, 85);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(77, 24);
            this.ultraLabel7.TabIndex = 126;
            this.ultraLabel7.Text = "Mã cuối";
            // 
            // ac_in
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 307);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ma_c);
            this.Controls.Add(this.btn_tem);
            this.Controls.Add(this.seri);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.dchi);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ten_nv);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ma);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.so_luong);
            this.Controls.Add(this.den_so);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.tu_so);
            this.Controls.Add(this.btn_nhap);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.ultraLabel4);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ac_in";
            this.Text = "In bill hàng loạt";
            this.Load += new System.EventHandler(this.ac_in_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tu_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.den_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_luong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_nv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_c)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
