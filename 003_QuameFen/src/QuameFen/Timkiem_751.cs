/*
 * Searches shipments by a date range and a customer, shows them in the grid and exports them to an
 * Excel file. On load, the form rescales itself, fills in default dates and loads the customer
 * drop-down from a copy of the session's customer table. Both the search button and the export
 * button convert the two masked dates with chuyen.CNG_SO and pass start, end and customer to the
 * stored procedure CPN_TIM_KIEM_BP_751. F1 on a "so_hieu" cell opens the giao_dich form, and
 * Escape closes this form.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace QuameFen;

public partial class Timkiem_751 : fnhap
{
    private Label label5;
    private MaskedTextBox ngay_gui_den;
    private MaskedTextBox ngay_gui_tu;
    private Label label14;
    private Label label10;
    private Label label11;
    private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
    private Infragistics.Win.UltraWinGrid.UltraGrid gr_bp;
    private Button tim;
    private Button button1;
    /// <summary>
    /// Hidden box that receives the so_id of the row where F1 was pressed; its TextChanged handler
    /// is empty.
    /// </summary>
    private TextBox ret_so_ctu;
    private DR_nhapW ma_kh;

    public Timkiem_751()
    {
        InitializeComponent();
        ma_kh.CharacterCasing = CharacterCasing.Upper;
    }

    private void Timkiem_751_Load(object sender, EventArgs e)
    {
        se.se_nsd se_nsd = se.Fse_KTRA();
        // Width factor is screen width × 1351 / 1366 / 1364, so a 1366-pixel screen gives 1351 /
        // 1364 ≈ 0.99.
        float num = (float)Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
        // Both operands are int, so this is integer division: a height of 768 gives 768 / 728 = 1,
        // and the vertical factor is a whole number.
        float num2 = Screen.PrimaryScreen.Bounds.Height / (Screen.PrimaryScreen.Bounds.Height - 40);
        SizeF factor = new SizeF(num, num2);
        Scale(factor);
        ngay_gui_tu.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
        ngay_gui_den.Text = DateTime.Now.ToString();
        // Copy() lets the row and column edits below leave the shared se.b_dt_ma_kh unchanged.
        DataTable dataTable = se.b_dt_ma_kh.Copy();
        // The two branches differ only in which of "ten" or "ten_tat" stays out of the
        // dropped-column list and is passed with "ma" to P_DOI_VTRI.
        if (se_nsd.ma_dvi == "370")
        {
            bang.P_BO_HANG(ref dataTable, "loai", "2");
            bang.P_BO_COT(ref dataTable, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
            bang.P_DOI_VTRI(ref dataTable, "ma", "ten_tat");
        }
        else
        {
            bang.P_BO_HANG(ref dataTable, "loai", "2");
            bang.P_BO_COT(ref dataTable, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
            bang.P_DOI_VTRI(ref dataTable, "ma", "ten");
        }
        ma_kh.DataSource = dataTable;
    }

    private void ret_so_ctu_TextChanged(object sender, EventArgs e)
    {
    }

    private void gr_bp_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            // Any exception, such as pressing F1 with no active cell, is swallowed by the empty
            // catch.
            if (e.KeyCode == Keys.F1 && gr_bp.ActiveCell.Column.Key == "so_hieu")
            {
                ret_so_ctu.Text = gr_bp.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                // Reuses the giao_dich form that Ff_MO returns and creates a new one only when it
                // returns null.
                Forms.GD.giao_dich giao_dich = (Forms.GD.giao_dich)form2.Ff_MO("giao_dich");
                if (giao_dich == null)
                {
                    giao_dich = new Forms.GD.giao_dich();
                }
                giao_dich.Owner = this;
                giao_dich.Show();
                giao_dich.Activate();
            }
        }
        catch
        {
        }
    }

    private void tim_Click(object sender, EventArgs e)
    {
        int num = chuyen.CNG_SO(ngay_gui_tu.Text);
        // A CNG_SO result of 30000101 is replaced by the fixed start 20200701.
        if (num == 30000101)
        {
            num = 20200701;
        }
        int p_d = chuyen.CNG_SO(ngay_gui_den.Text);
        string p = ma_kh.Value.ToString();
        object[] p2 = new object[3] { num, p_d, p };
        DataTable table = new DataTable();
        try
        {
            // If the query throws, table stays an empty DataTable, so the grid is cleared and the
            // label reports 0.
            table = dbsql.Fdt_LK_DR(p2, "CPN_TIM_KIEM_BP_751");
        }
        catch (Exception)
        {
        }

        bang.bang_ultra(ref ultraDataSource1, table);
        gr_bp.DataSource = ultraDataSource1;
        label14.Text = "Tìm được " + table.Rows.Count + " bưu phẩm";
    }

    private void Timkiem_751_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            Close();
        }
    }

    private void button1_Click(object sender, EventArgs e)
    {
        DataTable table = new DataTable();
        DataSet ds_reprot = new DataSet();
        int num = chuyen.CNG_SO(ngay_gui_tu.Text);
        if (num == 30000101)
        {
            num = 20200701;
        }
        int p_d = chuyen.CNG_SO(ngay_gui_den.Text);
        // The export passes the customer box's Text, whereas the search passes its Value.
        string p = ma_kh.Text;
        object[] p2 = new object[3] { num, p_d, p };
        try
        {
            table = dbsql.Fdt_LK_DR(p2, "CPN_TIM_KIEM_BP_751");
        }
        catch (Exception)
        {
        }
        // Numbers the rows from 1 in the "stt" column, which the query result must contain.
        for( int i= 0; i< table.Rows.Count; i++)
        {
            table.Rows[i]["stt"] = i+1;
        }
        // The report gets two tables: "BK" with the rows and "CH" with the two date strings as
        // entered.
        DataTable _bk = table.Copy();
        _bk.TableName = "BK";
        ds_reprot.Tables.Add(_bk);
        DataTable _ch = new DataTable();
        _ch.TableName = "CH";
        _ch.Columns.Add("ngay_d", typeof(string));
        _ch.Columns.Add("ngay_c", typeof(string));
        _ch.Rows.Add();
        se.se_nsd se_nsd = se.Fse_KTRA();
        _ch.Rows[0][0] = (string)ngay_gui_tu.Text;
        _ch.Rows[0][1] = (string)ngay_gui_den.Text;
        _ch.AcceptChanges();
        ds_reprot.Tables.Add(_ch);
        string xml = "tim_kiem_751";
        string ret_e = "";
        try
        {  
            float num1=0;
            float num2=0;
            float num3 =0;
            float num4 =0;
            try
            {
                // If any parse fails, the values not yet set stay 0; num4 is always 0.
                num1 = float.Parse(se_nsd.ten_db);
                num2 = float.Parse(se_nsd.ten_dbo);
                num3 = float.Parse(se_nsd.ip);
            }
            catch
            {

            }
            try
            {
                 // Export failures are swallowed here, so the outer message box does not show
                 // them.
                 c_excelmau.InputExcel(ds_reprot, xml + ".xml", "output/", ref ret_e, se_nsd.ten_sv, num1, num2, num3, num4);
            }
            catch (Exception)
            {
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    private void ma_kh_Leave(object sender, EventArgs e)
    {
        if (ma_kh.Text.Trim() != "")
        {
            try
            {
                // Replaces the typed text with the selected row's "ma" cell; if no row is
                // selected, the exception is ignored and the text stays.
                ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch
            {
            }
        }
    }
}
