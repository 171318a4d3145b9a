/*
 * Maintains COD fee rows keyed by money bands, each tied to a tariff, region, product and service
 * type, and lists them in gr_cod. btn_nhap checks the inputs and passes a 17-slot array with
 * leading flag "N" to CPN_MA_COD_CT_NH. btn_xoa sends the same layout with flag "X". P_LKE then
 * reloads the grid from CPN_MA_COD_CT_XEM_2. On load, flags read through lenh.FQL_KTRA decide
 * which pickers are filled and shown. Clicking a grid cell copies that row back into the inputs,
 * including the hidden so_id that later saves and deletes send; any filter not in use is sent as
 * "K".
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace transporter.Forms.GD
{
    public partial class cod : fnhap
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_cod;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// tien_d and tien_c bound a band; btn_nhap refuses a save when tien_d is greater than
        /// tien_c, so equal bounds pass.
        /// </summary>
        private so tien_d;
        private so tien_c;
        private System.Windows.Forms.Label label6;
        private so tthieu;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_nhap;
        private System.Windows.Forms.Button btn_moi;
        private System.Windows.Forms.Button btn_xoa;
        private System.Windows.Forms.Label label8;
        private so phi_tt;
        private System.Windows.Forms.Label label9;
        private so tien_tt;
        private System.Windows.Forms.Label lbl_bcuoc;
        private DR_nhapE ma_bcuoc;
        /// <summary>
        /// Hidden row key: P_MOI sets it to "0", CHUYEN_HANG fills it from a clicked row, and both
        /// save and delete send its text.
        /// </summary>
        private ma so_id;
        private System.Windows.Forms.Label label12;
        private nd th_pt;
        private System.Windows.Forms.Label label11;
        private so th_tthieu;
        private nd pt;
        private DR_nhapE ma_vung;
        private System.Windows.Forms.Label lbl_vung;
        private so pt_tt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbl_sp;
        private DR_nhapE ma_sp;
        private DR_nhapE loai;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// grid2.P_ENTER_TAB runs after InitializeComponent because gr_cod exists only once the
        /// designer code has created it.
        /// </summary>
        public cod()
        {
            InitializeComponent();
            grid2.P_ENTER_TAB(gr_cod);
        }
        /// <summary>
        /// Only the id, tien_d, tien_c, pt and tthieu are reset; th_pt, th_tthieu, tien_tt, phi_tt
        /// and pt_tt keep their values for the next entry.
        /// </summary>
        void P_MOI()
        {
            so_id.Text = "0";
            tien_d.Value = 0;
            tien_c.Value = 0;
            pt.Value = 0;
            tthieu.Value = 0;
            tien_d.Focus();
        }

        private void btn_nhap_Click(object sender, EventArgs e)
        {
            if (so_id.Text == "") { MessageBox.Show("loi: Bấm mới:loi"); so_id.Focus(); return; }
            // A hidden picker sends "K" in place of a code, the same placeholder P_LKE uses, so
            // saved rows and the listing filter agree.
            string ma_bcuoc="";
            if (this.ma_bcuoc.Visible)
            {
                if (this.ma_bcuoc.Value.ToString() == "") { MessageBox.Show("loi:Chọn bảng cước:loi"); this.ma_bcuoc.Focus(); return; }
                ma_bcuoc = chuyen.OBJ_S(this.ma_bcuoc.Value);
            }
            else ma_bcuoc="K";
            string ma_vung = "";
            if (this.ma_vung.Visible)
            {
                if (this.ma_vung.Value.ToString() == "") { MessageBox.Show("loi:Chọn vùng:loi"); this.ma_vung.Focus(); return; }
                ma_vung = chuyen.OBJ_S(this.ma_vung.Value);
            }
            else ma_vung = "K";
            string ma_sp = "";
            if (this.ma_sp.Visible)
            {
                // If reading ma_sp.Value throws, for example a null Value calling ToString, the
                // product falls back to "K" and the save goes on.
                try
                {
                    if (this.ma_sp.Value.ToString() == "") { MessageBox.Show("loi:Chọn sản phẩm:loi"); this.ma_sp.Focus(); return; }
                    ma_sp = chuyen.OBJ_S(this.ma_sp.Value);
                }
                catch
                {
                    ma_sp = "K";
                }
            }
            else ma_sp = "K";
            // The designer list for loai holds data values cod and KGIA, so a visible picker sends
            // one of those instead of this default.
            string loai = "COD";
            if (this.loai.Visible)
            {
                if (this.loai.Value.ToString() == "") { MessageBox.Show("loi:Chọn dịch vụ:loi"); this.ma_sp.Focus(); return; }
                loai = chuyen.OBJ_S(this.loai.Value);
            }
            else loai = "COD";
           
            if (th_pt.Text.ToString() == "") { MessageBox.Show("loi:Chọn phí thu hộ:loi"); th_pt.Focus(); return; }
            // Example: tien_d 500000 and tien_c 100000 stops here with focus on tien_d.
            if (chuyen.OBJ_N(tien_d.Value) > chuyen.OBJ_N(tien_c.Value)) { MessageBox.Show("loi:Tiền không hợp lệ:loi"); tien_d.Focus(); return; }
            try
            {
                // Slot order is what the routine reads: flag, id, tariff, currency, th_pt,
                // th_tthieu, the band amounts, fixed "20120101", region, pt_tt, product, type;
                // btn_xoa fills the same 17 slots.
                object[] v_str ={ "N",so_id.Text, ma_bcuoc, "VND", th_pt.Text.Trim(), 
				   th_tthieu.Value,tien_d.Value.ToString(),tien_c.Value.ToString(),pt.Value.ToString(),tthieu.Value.ToString(),tien_tt.Value.ToString(),phi_tt.Value.ToString(),"20120101"
                   ,ma_vung,pt_tt.Value.ToString(),ma_sp,loai};
                dbsql.P_GOIHAM(v_str, "CPN_MA_COD_CT_NH");
                // The form is cleared and relisted only on success; on error form.P_LOI reports it
                // and the inputs stay for correction.
                P_MOI(); P_LKE();
            }
            catch (Exception ex) { form.P_LOI(this, ex.Message); }
        }
        /// <summary>
        /// Filters follow the configuration flags rather than picker visibility, unlike btn_nhap;
        /// an empty code becomes "K" and any exception is swallowed so the grid keeps its previous
        /// rows.
        /// </summary>
        void P_LKE()
        {
            try
            {
                string ma_bcuoc = "K";
                if (lenh.FQL_KTRA("cod_bcuoc") == "C")
                {
                    ma_bcuoc = chuyen.OBJ_S(this.ma_bcuoc.Value);
                    if (ma_bcuoc == "")
                    {
                        ma_bcuoc = "K";
                    }
                }
                string ma_vung = "K";
                if (lenh.FQL_KTRA("vung_cod") == "C")
                {
                    ma_vung = chuyen.OBJ_S(this.ma_vung.Value);
                    if (ma_vung == "")
                    {
                        ma_vung = "K";
                    }
                }
                string ma_sp = "K";
                if (lenh.FQL_KTRA("sp_cod") == "C")
                {
                    ma_sp = chuyen.OBJ_S(this.ma_sp.Value);
                    if (ma_sp == "")
                    {
                        ma_sp = "K";
                    }
                }
                string loai = "COD";
                if (this.loai.Visible)
                {
                    try
                    {
                        if (this.loai.Value.ToString() == "") { MessageBox.Show("loi:Chọn dịch vụ:loi"); this.ma_sp.Focus(); return; }
                        loai = chuyen.OBJ_S(this.loai.Value);
                    }
                    catch
                    {
                        // Reading loai failed, so the first item is selected and this call still
                        // lists with "COD".
                        this.loai.SelectedIndex = 0;
                    }
                }
                else loai = "COD";
                DataTable dt = dbsql.Fdt_LKE(new object[] { ma_bcuoc, ma_vung, ma_sp, loai }, "CPN_MA_COD_CT_XEM_2");
                // bang.bang_ultra fills ultraDataSource1 from dt, and the grid is then bound to it
                // again.
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_cod.DataSource = ultraDataSource1;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pickers are filled before P_MOI and P_LKE so the first listing uses the selected
        /// filters; setting SelectedIndex here can raise the ValueChanged handlers, which also call
        /// P_LKE.
        /// </summary>
        private void cod_Load(object sender, EventArgs e)
        {
            DataTable dt = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            ma_sp.DataSource = dt;
            ma_sp.DisplayMember = "ten";
            ma_sp.ValueMember = "ma";
            loai.SelectedIndex  = 0;
            if (lenh.FQL_KTRA("cod_bcuoc") == "C")
            {
                lbl_bcuoc.Visible = true;
                this.ma_bcuoc.Visible = true;
                DataTable dt_Bcuoc = dbsql.Fdt_LKE("CPN_MA_LOAI_BCUOC");
                this.ma_bcuoc.DisplayMember = "ten";
                this.ma_bcuoc.ValueMember = "ma";
                this.ma_bcuoc.DataSource = dt_Bcuoc;
                this.ma_bcuoc.SelectedIndex = 0;
            }
            if (lenh.FQL_KTRA("vung_cod") == "C")
            {
                // The tariff is read inside try so an empty or unreadable picker leaves "K" for
                // the region lookup.
                string ma_bcuoc = "K";
                lbl_vung.Visible = true; this.ma_vung.Visible = true;
                try
                {
                    ma_bcuoc = chuyen.OBJ_S(this.ma_bcuoc.Value);
                    if (ma_bcuoc == "")
                    {
                        ma_bcuoc = "K";
                    }
                }
                catch
                {
                }
                string loai = "COD";
                if (this.loai.Visible)
                {
                    if (this.loai.Value.ToString() == "") { MessageBox.Show("loi:Chọn dịch vụ:loi"); this.ma_sp.Focus(); return; }
                    loai = chuyen.OBJ_S(this.loai.Value);
                }
                else loai = "COD";
                try
                {
                    // Regions are requested for the current service type and tariff.
                    string[] v_str = new string[] { loai, ma_bcuoc };
                   DataTable dt_loai = dbsql.Fdt_LKE(v_str, "PBP_MA_DV_VUNG_XEM");
                   this.ma_vung.DataSource = dt_loai;
                   this.ma_vung.SelectedIndex = 0;
                }
                catch
                {
                }
            }
            P_MOI();
            P_LKE();
            // ma_sp visibility is set after the first listing; btn_nhap checks this visibility,
            // while P_LKE checks the flag.
            if (lenh.FQL_KTRA("sp_cod") == "C")
            {
                this.ma_sp.Visible = true;
                lbl_sp.Visible = true;
               
            }
            else
            {
                this.ma_sp.Visible = false;
                lbl_sp.Visible = false;
            }
           
        }

        /// <summary>
        /// Needs an active row, but the key sent is so_id.Text, which only a cell click through
        /// CHUYEN_HANG fills from the grid; otherwise it holds "0" or the last clicked row.
        /// </summary>
        private void btn_xoa_Click(object sender, EventArgs e)
        {
            try
            {
                UltraGridRow _row = gr_cod.ActiveRow;
                if (_row == null) { return; }
                object[] v_str = new object[] { "X", so_id.Text, this.ma_bcuoc.Value, "", 0, 0, 0, 0, 0, 0,0,0
                    , 20120101,"",0,"",""};
                dbsql.P_GOIHAM(v_str, "CPN_MA_COD_CT_NH");
                P_MOI();
                P_LKE();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Builds a DataTable from the grid and takes the row at ActiveRow.Index; form.P_ROW_TEXT
        /// copies the listed columns into the same-named controls, and errors such as no active row
        /// are ignored.
        /// </summary>
        void CHUYEN_HANG()
        {
            try
            {
                DataTable dt = grid2.Fdt_GRID_BANG(gr_cod);
                int so_hang = gr_cod.ActiveRow.Index;
                DataRow _row = dt.Rows[so_hang];
                form.P_ROW_TEXT(this, _row, "so_id,ma_bcuoc,th_pt,th_tthieu,tien_d,tien_c,pt,tthieu,tien_tt,phi_tt,pt_tt,ma_sp,loai");
            }
            catch
            {
            }

        }


        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }

        /// <summary>
        /// The region list here is always requested with "COD" as the service type, whereas
        /// cod_Load passes the loai value; the grid is then relisted for the new tariff.
        /// </summary>
        private void ma_bcuoc_ValueChanged(object sender, EventArgs e)
        {
            string ma_bcuoc = "K";
            if (lenh.FQL_KTRA("cod_bcuoc") == "C")
            {
                ma_bcuoc = chuyen.OBJ_S(this.ma_bcuoc.Value);
                if (ma_bcuoc == "")
                {
                    ma_bcuoc = "K";
                }
            }
            DataTable dt_loai = dbsql.Fdt_LKE(new object[] { "COD", ma_bcuoc }, "PBP_MA_DV_VUNG_XEM");
            this.ma_vung.DataSource = dt_loai;
            this.ma_vung.SelectedIndex = 0;
            P_LKE();
        }

        private void gr_cod_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }

        /// <summary>
        /// Relists whenever the region filter changes.
        /// </summary>
        private void ma_vung_ValueChanged(object sender, EventArgs e)
        {
            P_LKE();
        }
        /// <summary>
        /// Relists whenever the service type changes.
        /// </summary>
        private void loai_ValueChanged(object sender, EventArgs e)
        {
            P_LKE();
        }
    }
}
