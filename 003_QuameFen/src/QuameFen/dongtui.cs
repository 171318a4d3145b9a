/*
 * Drives a data-entry form whose handlers call khaithac helpers to open, edit, close and print the
 * records shown in gr_tui and gr_bp, and to reopen or close the record chosen in ct_dd.
 * User-visible messages come from thongbao.txt, which is loaded into tbao by position at
 * construction, so each tbao[n] index below depends on the order of entries in that file. Most
 * buttons first call khaithac.ktra_ckt and stop with tbao[0] when it returns 1, and dongtui_Load
 * hides the edit buttons when the permission result lacks "3". Numbers typed into gr_bp are
 * checked cell by cell by ktra_bp and the ktr_* validators, which report through the shared fields
 * move_next and b_loi; chon_bp then reads move_next and check to decide where the cursor goes.
 */
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Cthuvien;
using QuameFen.Classes;

namespace QuameFen
{
    public partial class dongtui : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to "Enter" by gr_bp_KeyDown just before chon_bp runs.
        /// </summary>
        public string key_press = "";
        public string b_so_hieu = "";
        /// <summary>
        /// Rows can be removed from gr_bp only while this is 1; the same value makes clicks in
        /// gr_tui show tbao[1] instead of calling xem_to.
        /// </summary>
        public int mod = 0;
        /// <summary>
        /// Either "YES" or "NO": validators set "YES" after accepting a cell, and chon_bp reads it
        /// to choose between moving to the next column and staying on the current one.
        /// </summary>
        public string move_next = "NO";
        /// <summary>
        /// Filled from the TO_BP parameter at load; 20 when that value cannot be parsed.
        /// </summary>
        public int to_bp = 0;
        /// <summary>
        /// Set to 1 by chon_bp when a later editable column exists and to 2 by ktra_bp after a
        /// looked-up entry is accepted; chon_bp only sets it and never resets it to 0.
        /// </summary>
        public int check = 0;
        /// <summary>
        /// Keys pressed in gr_bp are handled only while this is 2.
        /// </summary>
        public int b_sua = 1;
        /// <summary>
        /// Which check failed last: 0 none, 1 so_hieu, 2 bc_goc, 3 bc_ph, 4 kluong; written by
        /// ktra_bp and the ktr_* methods.
        /// </summary>
        public int b_loi = 0;
        public int b_nduyet = 0;
        public int off_set = 0;
        public string job_id = "";
        public int b_f_dong = 0;
        /// <summary>
        /// Set by bt_sua_ct_Click to the so_id of the ct_dd row just reopened, before
        /// khoi_tao_xem_cth runs.
        /// </summary>
        public string ct_id;
        public int b_act = 1;

        // declare array and variables to store variables from text file
        private string[] tbao;

        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ngay_kt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel lb_tuiso;
        private Infragistics.Win.Misc.UltraLabel lb_toso;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tui_so;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor to_so;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_tui;
        private Infragistics.Win.Misc.UltraButton bt_dongto;
        private Infragistics.Win.Misc.UltraButton bt_dongtui;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_bp;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tui_F;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ct_so;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ma_dt;
        private Infragistics.Win.Misc.UltraLabel lb_kl;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Kl_tui;
        /// <summary>
        /// Its Text is sent together with the removed gr_bp rows to khaithac.huy_bp_to.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel so_id_cth;
        private Infragistics.Win.Misc.UltraLabel so_id_tui;
        /// <summary>
        /// ktra_bp compares its Text with the loai value returned for code "3" to decide whether an
        /// entry already found elsewhere belongs here.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel so_id_to;
        private Infragistics.Win.Misc.UltraButton to_moi;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ca_kt;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private Infragistics.Win.Misc.UltraButton bt_tui_moi;
        private Infragistics.Win.Misc.UltraButton bt_in;
        private Infragistics.Win.Misc.UltraButton btn_suato;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor to_f;
        private Infragistics.Win.Misc.UltraButton bt_suatui;
        private Infragistics.Win.UltraWinGrid.UltraGrid ct_dd;
        private Infragistics.Win.Misc.UltraButton bt_dongct;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel lbl_klt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor kl_bpt;
        private Infragistics.Win.Misc.UltraButton bt_ktl;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ch_ct;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor bc_ph;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor khai_gia;
        private System.Windows.Forms.TabPage tabPage3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinGrid.UltraGrid ct_khac;
        private Infragistics.Win.Misc.UltraLabel ten_bc;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;
        private Infragistics.Win.Misc.UltraButton bt_dongca;
        private System.Windows.Forms.MaskedTextBox ngay_ct;
        /// <summary>
        /// ptien.SelectedValue is passed to khaithac.bp_ktra on every lookup, so a selection must
        /// exist before numbers are checked; a null SelectedValue makes the ToString call throw.
        /// </summary>
        private System.Windows.Forms.ComboBox ptien;
        private System.Windows.Forms.Button mo_ct;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor chuyen_thu_so;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor chuyen_thu;
        /// <summary>
        /// When checked, bt_in_Click calls preview instead of in_to.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor pre;
        private Infragistics.Win.Misc.UltraButton bt_xem;
        private System.Windows.Forms.Button button1;
        private Infragistics.Win.Misc.UltraButton btn_in_bc34;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Loads tbao from thongbao.txt before building the controls; a missing file makes the
        /// StreamReader constructor throw FileNotFoundException, so the form cannot be created
        /// without it. The path is relative and resolves against the process's current directory.
        /// </summary>
        public dongtui()
        {

            // Create a stream reader that points at the file
            TextReader readFile = new StreamReader("thongbao.txt");

            // Read the entire file into a string
            string inputText = readFile.ReadToEnd();

            // Remove tabs, return symbols, newline characters, and double spaces
            inputText = inputText.Replace("\t", "");
            // Line breaks are dropped, so entries are separated only by semicolons and one message
            // may span several lines of the file.
            inputText = inputText.Replace("\r", "");
            inputText = inputText.Replace("\n", "");
            // Each pair of spaces is removed rather than collapsed: three spaces in a row become
            // one and four become none.
            inputText = inputText.Replace("  ", "");

            // Create an array of strings split at the semicolon
            tbao = Regex.Split(inputText, ";");

            // Splitting on ";" turns "a;\r\n\tb;" into "a;b;" and then { "a", "b", "" }, so a
            // trailing semicolon adds an empty last entry. Handlers here index up to tbao[40], so
            // the file needs at least 41 entries or those lookups throw IndexOutOfRangeException.
            InitializeComponent();
            // Runs once the designer controls exist; chon_bp calls it again after finding a later
            // editable column.
            order_column();

        }

        
        /// <summary>
        /// Fills the date and shift boxes from the se_nsd record, puts focus on ma_dt, and makes
        /// Tab leave gr_bp for the next control instead of moving between cells.
        /// </summary>
        private void dongtui_Load(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd tren = Cthuvien.se.Fse_KTRA();
            ngay_kt.Text = tren.ngay_kt;
            ca_kt.Text = tren.ca_kt;
            ngay_ct.Text = tren.ngay_kt;
            ma_dt.Focus();
            gr_bp.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
        
            try
            {
                // Any failure to read or parse TO_BP, including null or non-numeric text or an
                // overflowing number, falls back to 20.
                to_bp = int.Parse(QuameFen.Classes.khaithac.thamso_gtri("TO_BP"));
            }
            catch
            {
                to_bp = 20;
            }
            // Without "3" in the KT permission result, the eight close, edit and new buttons
            // listed are hidden; other buttons such as to_moi, bt_in and bt_xem stay visible.
            if (!c_htmansd.P_NSD_NV_KT("KT").Contains("3"))
            {
                bt_dongca.Visible = false;
                bt_dongct.Visible = false;
                bt_dongto.Visible = false;
                bt_dongtui.Visible = false;
                bt_ktl.Visible = false;
                bt_suatui.Visible = false;
                bt_tui_moi.Visible = false;
                btn_suato.Visible = false;
            }
        }

        /// <summary>
        /// Same gate as the other action buttons: ktra_ckt returning 1 shows tbao[0] and nothing
        /// else happens; any other value goes on to dong_to(1).
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            
            int i_ck = QuameFen.Classes.khaithac.ktra_ckt();
            if (i_ck == 1)
                MessageBox.Show(tbao[0]);
            else
                dong_to(1); // dongd to & in toc truoc khi dong
        }

        /// <summary>
        /// Gated by ktra_ckt like ultraButton2_Click, then calls dong_tui.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            int i_ck = QuameFen.Classes.khaithac.ktra_ckt();
            if (i_ck == 1)
                MessageBox.Show(tbao[0]);
            else
                dong_tui();
        }

        /// <summary>
        /// Every committed cell edit in gr_bp goes through cell_update(0).
        /// </summary>
        private void gr_bp_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            cell_update(0);
        }

        private void gr_bp_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // Removal is allowed only when mod is 1; otherwise the grid's own prompt is suppressed
            // and the deletion is cancelled silently, including deletions started by the Delete
            // key in gr_bp_KeyDown.
            if (mod == 1)
            {
                e.DisplayPromptMsg = false;
                // The built-in prompt is replaced by a yes/no box that shows how many rows are
                // about to go; answering No cancels the deletion.
                DialogResult result = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm ra khỏi tờ này?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == result)
                    e.Cancel = true;
                else
                {
                    string b_hieu = so_id_cth.Text.ToString();
                    DataTable dt = new DataTable();
                    // The rows are sent while the deletion is still pending: a table with gr_bp's
                    // structure is named "bp", filled by P_THEM_CHON, serialised by bang_xml and
                    // passed with so_id_cth's text to huy_bp_to.
                    dt = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_bp);
                    dt.TableName = "bp";
                    Cthuvien.grid2.P_THEM_CHON(ref dt, gr_bp);
                    string str = bang_xml(dt);
                    QuameFen.Classes.khaithac.huy_bp_to(str, b_hieu);
                    // When ultraDataSource1 holds exactly one row, a blank row is appended before
                    // the grid goes on with the deletion.
                    if (ultraDataSource1.Rows.Count == 1)
                        ultraDataSource1.Rows.Add();
                }
            }
            else
            {
                e.DisplayPromptMsg = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Enter validates and moves the cursor through chon_bp; Delete removes the selected rows
        /// through gr_bp_BeforeRowsDeleted; neither key does anything unless b_sua is 2.
        /// </summary>
        private void gr_bp_KeyDown(object sender, KeyEventArgs e)
        {
            if (b_sua == 2)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    key_press = "Enter";
                    chon_bp();
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    if (gr_bp.Selected.Rows.Count > 0)
                        gr_bp.DeleteSelectedRows();
                }
            }
        }

        /// <summary>
        /// Blocked with tbao[1] while mod is 1.
        /// </summary>
        private void gr_tui_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (mod == 1)
                MessageBox.Show(tbao[1]);
            else
                xem_to();
        }

        /// <summary>
        /// Rows of gr_tui can never be deleted from the grid; every request is cancelled without a
        /// prompt.
        /// </summary>
        private void gr_tui_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }

        private void to_moi_Click(object sender, EventArgs e)
        {
            // An empty tui_so shows tbao[2] before ktra_ckt is even called; mo_to runs only with a
            // value present and the check passing.
            if (tui_so.Text == "")
            {
                MessageBox.Show(tbao[2]);
            }
            else
            {
                int i_ck = QuameFen.Classes.khaithac.ktra_ckt();
                if (i_ck == 1)
                    MessageBox.Show(tbao[0]);
                else
                    mo_to();
            }
        }

        /// <summary>
        /// Unlike gr_tui_ClickCell, a selection change calls xem_to without looking at mod.
        /// </summary>
        private void gr_tui_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
           
            xem_to();

        }

        /// <summary>
        /// Enter in ma_dt runs chon_ct.
        /// </summary>
        private void ma_dt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) chon_ct();
        }

        private void ngay_kt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) ma_dt.Focus();
        }

        /// <summary>
        /// move_next is reset to "NO" before the gate, so chon_bp starts without a pending move
        /// even when ktra_ckt blocks tui_moi.
        /// </summary>
        private void bt_tui_moi_Click(object sender, EventArgs e)
        {
            move_next = "NO";
            int i_ck = QuameFen.Classes.khaithac.ktra_ckt();
            if (i_ck == 1)
                MessageBox.Show(tbao[0]);
            else
                tui_moi();
        }

        /// <summary>
        /// Gated by ktra_ckt, then sua_to.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            int i_ck = QuameFen.Classes.khaithac.ktra_ckt();
            if (i_ck == 1)
                MessageBox.Show(tbao[0]);
            else
                sua_to();
        }

        /// <summary>
        /// Printing has no ktra_ckt gate; the pre checkbox alone chooses between preview and in_to.
        /// </summary>
        private void bt_in_Click(object sender, EventArgs e)
        {
            if (pre.Checked)
                preview();
            else
                in_to();
        }

        private void bt_suatui_Click(object sender, EventArgs e)
        {
            int i_ck = QuameFen.Classes.khaithac.ktra_ckt();
            if (i_ck == 1)
                MessageBox.Show(tbao[0]);
            else
            {
                hien_thi(4);
                DataTable dt = new DataTable();
                dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_tui);
                // After hien_thi(4), tui_F is enabled only when the active gr_tui row has the
                // largest tui_so: with rows 1, 2 and 3, editing row 3 enables it and editing row 2
                // leaves tui_F as it was. An active row must exist, or reading its cells throws.
                int max_so = Fi_TIM_COL_MAX(dt, "tui_so");
                string tui_so_str = gr_tui.ActiveRow.Cells["tui_so"].Value.ToString();
                int tui_str = chuyen_int(tui_so_str);
                if (tui_str == max_so)
                    tui_F.Enabled = true;
            }
        }

        private void bt_sua_ct_Click(object sender, EventArgs e)
        {
            int i_row = Cthuvien.grid2.Fi_TIM_ROW(ct_dd);
            string b_hieu_ct = ct_dd.ActiveRow.Cells["so_id"].Value.ToString();
            // Reopens the ct_dd active row by its so_id: mo_chuyen_thu returning 0 shows tbao[6];
            // any other value shows tbao[7], records the id in ct_id and reloads through
            // khoi_tao_xem_cth.
            int pd = QuameFen.Classes.khaithac.mo_chuyen_thu(b_hieu_ct);
            if (pd == 0) MessageBox.Show(tbao[6]);
            else
            {
                MessageBox.Show(tbao[7]);
                ct_id = b_hieu_ct;
                khoi_tao_xem_cth();
            }
        }

        private void bt_dongct_Click(object sender, EventArgs e)
        {
            // Three checks run in order before the server call: ktra_tui must return no positive
            // row number (one that is returned appears in the message), at least one gr_tui row
            // must have tui_f equal to "1", and ktra_ckt must not return 1.
            int i_row = ktra_tui();
            if (i_row > 0)
            {
                MessageBox.Show("Túi " + i_row.ToString() + " chưa đóng");
                return;
            }
            DataTable dt = new DataTable();
            dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_tui);
            // A result of -1 means no row has tui_f "1", which shows tbao[37] and stops.
            int n = Cthuvien.bang.Fi_TIM_ROW(dt, "tui_f", "1");
            if (n == -1)
            {
                MessageBox.Show(tbao[37]);
                return;
            }
            int i_ck = QuameFen.Classes.khaithac.ktra_ckt();
            if (i_ck == 1)
                MessageBox.Show(tbao[0]);
            else
            {
                // The so_id_cth of the active gr_tui row identifies what dong_chuyen_thu closes; a
                // result of 1 shows tbao[8] and refreshes through tui_dang_kt, anything else shows
                // tbao[9].
                string b_chuyen = gr_tui.ActiveRow.Cells["so_id_cth"].Value.ToString();
                int pd = QuameFen.Classes.khaithac.dong_chuyen_thu(b_chuyen);
                if (pd == 1)
                {
                    MessageBox.Show(tbao[8]);
                    tui_dang_kt();
                }
                else
                    MessageBox.Show(tbao[9]);
            }
        }

        /// <summary>
        /// Enter chains focus from field to field: ngay_kt to ma_dt, ngay_ct to ptien, loai_ct to
        /// mo_ct, and Enter or a click on mo_ct runs khoi_tao_dong_tui.
        /// </summary>
        private void ngay_ct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                ptien.Focus();
        }

        private void loai_ct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                mo_ct.Focus();
        }

        private void mo_ct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                khoi_tao_dong_tui();
        }

        private void mo_ct_Click(object sender, EventArgs e)
        {
            khoi_tao_dong_tui();
        }

        /// <summary>
        /// Maps a checkbox to the gr_bp column whose key equals the checkbox's Name, such as the
        /// kluong checkbox to the "kluong" column: checked makes the column editable, unchecked
        /// disables it.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
            }
        }

        /// <summary>
        /// Only columns 0 to 8 take part: from the active column c_col it looks for the next
        /// editable column up to index 8, and from column 8 or beyond it goes straight to
        /// xuong_dong.
        /// </summary>
        private void chon_bp()
        {
            int c_col = gr_bp.ActiveCell.Column.Index;
            // Check for enabled column
            if (c_col < 8)
            {
                // Setting i to 8 ends the loop after the first editable column is found; with
                // move_next "YES" that column's cell is activated at once.
                for (int i = c_col + 1; i < 9; i++)
                {
                    if (gr_bp.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        check = 1;
                        if (move_next == "YES")
                            gr_bp.ActiveRow.Cells[i].Activate();
                        i = 8;
                    }
                }
                // Because check is never reset here, a nonzero value left by an earlier call (1
                // from this loop or 2 from ktra_bp) also takes the else branch when no later
                // column is editable.
                if (check == 0)
                    xuong_dong();
                else // neu cot ke tiep duoc chon
                {
                    order_column();
                    if (check == 1)
                    {
                        // With check 1, "NO" returns to cell c_col and "YES" activates cell c_col
                        // + 1, then edit mode starts on the active cell; with check 2 only
                        // order_column runs.
                        if (move_next == "NO")
                            // quay lai cot hien tai
                            gr_bp.ActiveRow.Cells[c_col].Activate();
                        else
                            // chuyen den cot tiep theo
                            gr_bp.ActiveRow.Cells[c_col + 1].Activate();
                        gr_bp.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
                xuong_dong();
        }

        /// <summary>
        /// Alt+4 to Alt+9 toggle bc_ph, kluong, khai_gia, loai_bp, ch_ct and ghi_chu in that order;
        /// Escape closes the form with or without modifiers.
        /// </summary>
        private void dongtui_KeyDown(object sender, KeyEventArgs e)
        {
            // select checkboxs by Alt-keys
            if (e.Modifiers == Keys.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.D4:
                        if (bc_ph.Checked) bc_ph.Checked = false; else bc_ph.Checked = true;
                        break;
                    case Keys.D5:
                        if (kluong.Checked) kluong.Checked = false; else kluong.Checked = true;
                        break;
                    case Keys.D6:
                        if (khai_gia.Checked) khai_gia.Checked = false; else khai_gia.Checked = true;
                        break;
                    case Keys.D7:
                        if (loai_bp.Checked) loai_bp.Checked = false; else loai_bp.Checked = true;
                        break;
                    case Keys.D8:
                        if (ch_ct.Checked) ch_ct.Checked = false; else ch_ct.Checked = true;
                        break;
                    case Keys.D9:
                        if (ghi_chu.Checked) ghi_chu.Checked = false; else ghi_chu.Checked = true;
                        break;
                }
            }
            // close form if escape key pressed
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void duong_thu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // ktra_ct shows its own message on failure, so focus simply stays put; on success
                // the name from khaithac.ten_dvi is shown in ten_bc and focus moves to ngay_ct.
                int i_ck = ktra_ct(ma_dt.Text);
                if (i_ck == 1)
                {
                    string ma_dvi = ma_dt.Text;
                    string ten_dvi = QuameFen.Classes.khaithac.ten_dvi(ma_dvi);
                    ten_bc.Text = ten_dvi;
                    ngay_ct.Focus();
                }
 
            }
        }

        private void chuyen_thu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Same validation as for ma_dt, applied to chuyen_thu, before focus moves to
                // chuyen_thu_so.
                int i_ck = ktra_ct(chuyen_thu.Text);
                if (i_ck == 1) chuyen_thu_so.Focus();
            }
        }

        private void chuyen_thu_so_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string txt = chuyen_thu_so.Text;
                // A result of -1 is treated as non-numeric and keeps focus in the box; any other
                // number is sent with ma_dt's code to xem_ch_th_khac and the returned table is
                // bound to ct_khac.
                int n = chuyen_int(txt);
                if (n == -1)
                {
                    MessageBox.Show(tbao[31], "Lỗi kiểu số", MessageBoxButtons.OK);
                    chuyen_thu_so.Focus();
                }
                else
                {
                    DataTable khac = new DataTable();
                    khac = QuameFen.Classes.khaithac.xem_ch_th_khac(ma_dt.Text, n);
                    ct_khac.DataSource = khac;
                }
            }
         }

        /// <summary>
        /// Returns 1 only when the code, trimmed, has exactly 6 characters, converts with
        /// chuyen_int, and khaithac.ktr_ct returns 1; "12345" fails the length rule with tbao[10],
        /// and a rejected six-character code shows tbao[11]. The message is shown here, so callers
        /// only branch on the result.
        /// </summary>
        private int ktra_ct(string ma_dt)
        {
            // check
            if (ma_dt.Trim().Length != 6)
            {
                MessageBox.Show(tbao[10]);
                return 0;
            }
            int i_ma = chuyen_int(ma_dt);
            if (i_ma == -1)
            {
                MessageBox.Show(tbao[10]);
                return 0;
            }
            // Check valid dia chi
            int pd = QuameFen.Classes.khaithac.ktr_ct(i_ma); 
            if (pd == 1) return 1;
            else
            {
                MessageBox.Show(tbao[11]);
                return 0;
            }

        }

        /// <summary>
        /// Returns khaithac.ktra_ckt's value, where 1 is the value the buttons treat as blocking.
        /// </summary>
        private int ktra_ca_kt()
        {
            Cthuvien.se.se_nsd tren = Cthuvien.se.Fse_KTRA();
            int n_ngay = Cthuvien.chuyen.CNG_SO(tren.ngay_kt);
            int n_ca = chuyen_int(tren.ca_kt);
            int pd = QuameFen.Classes.khaithac.ktra_ckt();
            return pd;
        }

        /// <summary>
        /// The result is a one-row table with columns ma and loai, with the code listed above in
        /// ma. An empty number gives "0" and a number found in more than one gr_bp row gives "1"
        /// without any server call; otherwise the table from khaithac.bp_ktra replaces the local
        /// one.
        /// </summary>
        private DataTable bp_ktra(string so_hieu) // 0-khong tim thay, 1-trung sai to, 2-loi ko to, 3-trung cung to, 4-tra duoc ve 
        {
            DataTable dt_kt = new DataTable();
            dt_kt.Columns.Add("ma");
            dt_kt.Columns.Add("loai");
            dt_kt.Rows.Add();
            if (so_hieu == "")
            {
                dt_kt.Rows[0][0] = "0";
                return dt_kt;
            }
            int dem = 0;
            // The count includes the active row itself, so the active row plus one earlier row
            // with the same so_hieu counts 2 and is a duplicate. Grid text is compared exactly,
            // without trimming.
            for (int i = 0; i < gr_bp.Rows.Count; i++)
            {
                if (gr_bp.Rows[i].Cells["so_hieu"].Text.ToString() == so_hieu)
                {
                    dem++;
                }
            }
            if (dem > 1)
            {
                dt_kt.Rows[0][0] = "1";
                return dt_kt;
            }
            // kiem tra trong bang kiem soat
            dt_kt = QuameFen.Classes.khaithac.bp_ktra(so_hieu, ptien.SelectedValue.ToString());
            return dt_kt;
        }

        /// <summary>
        /// Returns 0 when the trimmed text is not 6 characters, 1 when chuyen_int yields -1, and 2
        /// for a six-character number.
        /// </summary>
        private int bc_goc_ktra(string b_bc_goc)
        {
            int pd = 0;
            if (b_bc_goc.Trim().Length != 6) pd = 0;
            else
            {
                int n = chuyen_int(b_bc_goc);

                if (n == -1) pd = 1;
                else pd = 2;

            }
            return pd;
        }

        /// <summary>
        /// Returns 1 or 0 for a bc_ph value; ma_dt.Text must have at least two characters or the
        /// Substring calls throw.
        /// </summary>
        private int bc_ph_ktra(string b_bc_ph)
        {
            int pd = 0;
            if (b_bc_ph.Trim().Length != 6) pd = 0;
            else
            {
                int i_bc = chuyen_int(b_bc_ph);
                if (i_bc != -1)
                {
                    Cthuvien.se.se_nsd tren = Cthuvien.se.Fse_KTRA();
                    // When ma_dt and the se_nsd ma_dvi share their first two characters, bcuc_cap
                    // levels decide: if ma_dvi's level is not below ma_dt's, any number passes;
                    // otherwise the number's first two digits must match ma_dt's.
                    if (ma_dt.Text.Substring(0, 2) == tren.ma_dvi.Substring(0, 2))
                    {
                        int cap_tren = QuameFen.Classes.khaithac.bcuc_cap(tren.ma_dvi);
                        int cap_duoi = QuameFen.Classes.khaithac.bcuc_cap(ma_dt.Text);
                        if (!(cap_tren < cap_duoi))
                            pd = 1;
                        else
                        {
                            // i_bc.ToString() drops leading zeros, so "012345" is compared as "12"
                            // against ma_dt's first two characters.
                            if (i_bc.ToString().Substring(0, 2) == ma_dt.Text.Substring(0, 2))
                            {
                                pd = 1;
                            }
                            else
                            {
                                pd = 0;
                            }

                        }
                    }
                    else
                    {
                        int hl = QuameFen.Classes.khaithac.ktr_lhuong(ma_dt.Text, b_bc_ph);
                        if (hl == 0) pd = 0;
                        else pd = 1;
                        pd = 1;
                    }
                }
                else pd = 0;
            }
            return pd;
        }

        /// <summary>
        /// Same steps and codes as bp_ktra, applied to the number the caller passes in.
        /// </summary>
        private DataTable bp_ktra_th(string b_so_hieu)
        {
            DataTable dt_kt = new DataTable();
            dt_kt.Columns.Add("ma");
            dt_kt.Columns.Add("loai");
            dt_kt.Rows.Add();
            if (b_so_hieu == "")
            {
                dt_kt.Rows[0][0] = "0";
                return dt_kt;
            }
            int dem = 0;
            for (int i = 0; i < gr_bp.Rows.Count; i++)
            {
                if (gr_bp.Rows[i].Cells["so_hieu"].Text.ToString() == b_so_hieu)
                {
                    dem++;
                }
            }
            if (dem > 1)
            {
                dt_kt.Rows[0][0] = "1";
                return dt_kt;
            }
            // kiem tra trong bang kiem soat
            dt_kt = QuameFen.Classes.khaithac.bp_ktra(b_so_hieu, ptien.SelectedValue.ToString());
            return dt_kt;
           
        }

        /// <summary>
        /// Checks the active gr_bp row's so_hieu with bp_ktra and acts on the code; b_loi and
        /// move_next keep their old values for codes outside "0" to "5" and for "4" when no detail
        /// rows come back.
        /// </summary>
        private void ktra_bp()
        {
            string so_hieu = gr_bp.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            DataTable dt_kt = new DataTable();
            DataTable dt_ctiet = new DataTable();
            dt_kt = bp_ktra(so_hieu);
            string loi = dt_kt.Rows[0][0].ToString();
            switch (loi)
            {
                case "0": // khong tim thay
                    MessageBox.Show(tbao[12]);
                    move_next = "NO";
                    b_loi = 1;
                    // Not found: focus goes back to the so_hieu column through cot_act, but the
                    // typed value stays in the cell.
                    cot_act("so_hieu");
                    break;

                case "1": // bu:u pham bi trung
                    MessageBox.Show(tbao[13]);
                    b_loi = 1;
                    move_next = "NO";
                    // Duplicates, and code "5" below, clear the so_hieu cell so the number has to
                    // be typed again.
                    gr_bp.ActiveRow.Cells["so_hieu"].Value = "";
                    break;

                case "2": // the/ hien lai => marq pd - dung
                    move_next = "YES";//lai
                    // Code "2": so_id becomes "0", the row is passed to sua_dong and editing
                    // continues with move_next "YES".
                    gr_bp.ActiveRow.Cells["so_id"].Value = "0";
                    sua_dong(gr_bp);
                    gr_bp.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    b_loi = 0;
                    break;

                case "3": // trung to 
                    // Code "3": loai holds an id, and only when it matches so_id_to's text is the
                    // entry accepted; otherwise tbao[14] is shown.
                    string to = dt_kt.Rows[0][1].ToString();
                    if (to == so_id_to.Text)
                    {
                        move_next = "YES";
                        b_loi = 0;
                    }
                    else
                    {
                        MessageBox.Show(tbao[14]);
                        move_next = "NO";
                        b_loi = 1;
                    }
                    break;

                case "4": // tra duoc ve 
                    // Code "4": details from bp_ctiet are copied into the grid by bang_grid, then
                    // the bc_ph they filled in is checked; on success check becomes 2 and
                    // xuong_dong moves on to a new row, on failure xoa_dong is applied to the row.
                    dt_ctiet = QuameFen.Classes.khaithac.bp_ctiet(so_hieu);
                    if (dt_ctiet.Rows.Count > 0)
                    {
                        bang_grid(gr_bp, dt_ctiet);
                        // Check valid b.c. phat
                        int pd = ktr_bcuc_phat();
                        if (pd == 1)
                        {
                            b_loi = 0;
                            move_next = "NO";
                            check = 2;
                            xuong_dong(); // go ban ghi moi
                        }
                        else
                        {
                            xoa_dong(gr_bp);
                        }
                    }
                    break;

                case "5": // bp huy,ke cung to
                    MessageBox.Show(tbao[39]);
                    b_loi = 1;
                    move_next = "NO";
                    gr_bp.ActiveRow.Cells["so_hieu"].Value = "";
                    break;
            }
        }

        /// <summary>
        /// Returns only the server's ma code for a number, without the duplicate count against
        /// gr_bp and without showing any message.
        /// </summary>
        private string kt_bp(string b_so_hieu)
        {
            DataTable dt_kt = new DataTable();
            DataTable dt_ctiet = new DataTable();
            dt_kt = QuameFen.Classes.khaithac.bp_ktra(b_so_hieu, ptien.SelectedValue.ToString());
            string loi = dt_kt.Rows[0][0].ToString();
            return loi;
        }


        /// <summary>
        /// Reports through fields only: success sets move_next "YES" and b_loi 0, while a value not
        /// 6 characters long (tbao[15]), not numeric (tbao[16]) or rejected by ktra_bcuc (tbao[40])
        /// sets b_loi 2 and move_next "NO".
        /// </summary>
        private void ktr_bcuc_goc()
        {
            string bc_goc_str = gr_bp.ActiveRow.Cells["bc_goc"].Text.ToString().Trim();
            if (bc_goc_str.Trim().Length != 6)
            {
                MessageBox.Show(tbao[15]);
                b_loi = 2;
                move_next = "NO";
            }
            else
            {
                int i_chuyen = chuyen_int(bc_goc_str);
                if (i_chuyen == -1)
                {
                    MessageBox.Show(tbao[16]);
                    b_loi = 2;
                    move_next = "NO";
                }
                else
                {
                    int pd = QuameFen.Classes.khaithac.ktra_bcuc(i_chuyen);
                    if (pd == 1)
                    {
                        move_next = "YES";
                        b_loi = 0;
                    }
                    else
                    {// BC goc ko dung
                        MessageBox.Show(tbao[40]);
                        b_loi = 2;
                        move_next = "NO";
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as ktr_bcuc_goc for the bc_ph cell, but it also returns 1 or 0, uses b_loi
        /// 3, and after ktra_bcuc accepts the number it applies the level and prefix rules below.
        /// </summary>
        private int ktr_bcuc_phat()
        {
            string bc_phat_str = gr_bp.ActiveRow.Cells["bc_ph"].Text.ToString().Trim();
            if (bc_phat_str.Trim().Length != 6)
            {
                MessageBox.Show(tbao[15]);
                move_next = "NO";
                b_loi = 3;
                return 0;
            }
            else
            {
                int i_chuyen = chuyen_int(bc_phat_str);
                if (i_chuyen != -1)
                {
                    int pd = QuameFen.Classes.khaithac.ktra_bcuc(i_chuyen);
                    if (pd == 1)
                    {

                        // Kiem tra cap cua buu cuc phat
                        Cthuvien.se.se_nsd tren = Cthuvien.se.Fse_KTRA();
                        // With the same two-character prefix in ma_dt and ma_dvi: if bcuc_cap of
                        // ma_dvi is not below that of ma_dt, the number passes; otherwise its
                        // first two digits must equal ma_dt's, else tbao[17]. With ma_dt starting
                        // "10", 101234 passes in that case and 201234 does not.
                        if (ma_dt.Text.Substring(0, 2) == tren.ma_dvi.Substring(0, 2))
                        {
                            int cap_tren = QuameFen.Classes.khaithac.bcuc_cap(tren.ma_dvi);
                            int cap_duoi = QuameFen.Classes.khaithac.bcuc_cap(ma_dt.Text);
                            if (!(cap_tren < cap_duoi))
                            {
                                move_next = "YES";
                                b_loi = 0;
                                return 1;
                            }
                            else
                            {
                                // kiem tra ten tinh
                                if (i_chuyen.ToString().Substring(0, 2) == ma_dt.Text.Substring(0, 2))
                                {
                                    move_next = "YES";
                                    b_loi = 0;
                                    return 1;
                                }
                                else
                                {
                                    MessageBox.Show(tbao[17]);
                                    move_next = "NO";
                                    b_loi = 3;
                                    return 0;

                                }
                            }
                        }
                        else if (ma_dt.Text.Substring(0, 2) == tren.ma_dvi.Substring(0, 2)) // tru stach ko kiem tra
                        {
                            move_next = "YES";
                            b_loi = 0;
                            return 1;
                        }
                        else
                        {
                            // With different prefixes, khaithac.ktr_lhuong decides; a result of 0
                            // shows tbao[17] and rejects the number.
                            int kt = QuameFen.Classes.khaithac.ktr_lhuong(ma_dt.Text, i_chuyen.ToString()); // kiem tra luu luong
                            if (kt == 0)
                            {
                                MessageBox.Show(tbao[17]);
                                move_next = "NO";
                                b_loi = 3;
                                return 0;
                            }
                            else
                            {
                                move_next = "YES";
                                b_loi = 0;
                                return 1;
                            }
                        }
                    }
                    else
                    {
                        // ktra_bcuc returning anything but 1 shows tbao[40].
                        MessageBox.Show(tbao[40]);
                        b_loi = 3;
                        move_next = "NO";
                        return 0;
                    }
                }
                else
                {
                    MessageBox.Show(tbao[16]);
                    move_next = "NO";
                    b_loi = 3;
                    return 0;
                }
            }
        }

        /// <summary>
        /// Accepts only a positive result from chuyen_int: "0" gives 0 and text that yields -1 both
        /// end with tbao[18], b_loi 4 and move_next "NO".
        /// </summary>
        private int ktr_kluong()
        {
            string kl_str = gr_bp.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            int kl = chuyen_int(kl_str);
            if (kl != -1)
            {
                if (kl > 0)
                {
                    move_next = "YES";
                    b_loi = 0;
                    return 1;
                }
                else
                {
                    MessageBox.Show(tbao[18]);
                    b_loi = 4;
                    move_next = "NO";
                    return 0;
                }
            }
            else
            {
                MessageBox.Show(tbao[18]);
                move_next = "NO";
                b_loi = 4;
                return 0;
            }
        }
    }
}
