using System;
using System.Data.OracleClient;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Cthuvien
{
    public partial class form
    {
        public static void P_MOI(Form b_f)//xoa trang
        {
            foreach (Control b_ctrl in b_f.Controls)
                P_XOA(b_ctrl);
        }

        public static void P_KTHUOC(fnhap b_f, float b_rong, float b_cao)
        {
            // Screens exactly 1366 px wide are left unscaled. Any other width, smaller or larger,
            // is rescaled.
            if (Screen.PrimaryScreen.Bounds.Width != 1366)
            {
                // Integer arithmetic runs before the float divide: a 1920x1080 screen gives
                // 1920*1351/1366 = 1898 (truncated), and 1080*8/10 = 864. With b_rong = 1351 that
                // makes k_rong about 1.405. b_rong and b_cao must be non-zero.
                float k_rong = Screen.PrimaryScreen.Bounds.Width * 1351 / 1366 / b_rong;
                // Height targets 80% of the screen, independent of the width factor.
                float k_cao = Screen.PrimaryScreen.Bounds.Height * 8 / 10 / b_cao;
                Session.SessionUser b_nsd = Session.Fse_KTRA();
                SizeF k_k = new SizeF(k_rong, k_cao);
                b_f.Scale(k_k);
                foreach (Control ctrl in b_f.Controls)
                {
                    // Fonts follow the width factor only, and every top-level control is switched
                    // to Times New Roman. Controls nested inside containers keep their fonts.
                    ctrl.Font = new Font("Times New Roman", ctrl.Font.SizeInPoints * k_rong);
                    //chỉnh kích cỡ cell của gr
                    if (ctrl is GridControl)
                    {
                        // Only band 0 columns are resized. Each width is floored, so a 100 px
                        // column at 1.405 becomes 140.
                        for (int j = 0; j < (ctrl as GridControl).DisplayLayout.Bands[0].Columns.Count; j++)
                            (ctrl as GridControl).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((double)(((ctrl as GridControl).DisplayLayout.Bands[0].Columns[j].Width * k_rong))).ToString());
                    }
                    if (ctrl is Infragistics.Win.UltraWinGrid.UltraGrid)
                    {
                        for (int j = 0; j < (ctrl as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns.Count; j++)
                            (ctrl as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor((double)(((ctrl as Infragistics.Win.UltraWinGrid.UltraGrid).DisplayLayout.Bands[0].Columns[j].Width * k_rong))).ToString());
                    }
                }
                // Runs after scaling, so the final form width is always the screen width minus 10
                // px, whatever Scale produced.
                b_f.Width = Screen.PrimaryScreen.Bounds.Width - 10;
            }
        }

        public static void P_MOI(Form b_f, string b_cot)
        {
            // The commas stop partial matches: "a,b" becomes ",a,b,", which matches control "a"
            // but not "ab".
            b_cot = "," + b_cot + ",";
            foreach (Control b_ctrl in b_f.Controls)
                if (!b_cot.Contains("," + b_ctrl.Name + ","))
                    P_XOA(b_ctrl);
        }
        public static void P_ROW_TEXT(Form b_f, DataRow b_dr)
        {
            if (b_dr != null)
            {
                foreach (Control ctrl in b_f.Controls)
                    if (Cthuvien.ValidationHelpers.Fb_Ctrl_kieu_nhap(ctrl))
                    {
                        // The DataRow string indexer throws if no column has this name, so every
                        // input control needs a matching column.
                        string kq = chuyen.OBJ_S(b_dr[ctrl.Name]);
                        P_DAT_GTRI(ctrl, kq);
                    }
            }
            else P_MOI(b_f);
        }
        public static void P_ROW_TEXT(Form b_f, DataRow b_dr, string b_cot)
        {
            b_cot = "," + b_cot + ",";
            if (b_dr != null)
            {
                foreach (Control ctrl in b_f.Controls)
                    if (b_cot.Contains("," + ctrl.Name + ","))
                        if (Cthuvien.ValidationHelpers.Fb_Ctrl_kieu_nhap(ctrl))
                        {
                            try
                            {
                                // A control whose column is missing from the row is left
                                // unchanged.
                                string kq = chuyen.OBJ_S(b_dr[ctrl.Name]);
                                P_DAT_GTRI(ctrl, kq);
                            }
                            catch (Exception ex) { }

                        }
            }
            else P_MOI(b_f, b_cot);
        }
        public static void P_ROW_TEXT(Form b_f, Infragistics.Win.UltraWinGrid.UltraGridRow b_dr, string b_cot)
        {
            b_cot = "," + b_cot + ",";
            if (b_dr != null)
            {
                // This overload fills only controls whose names are not in b_cot.
                foreach (Control ctrl in b_f.Controls)
                    if (!b_cot.Contains("," + ctrl.Name + ","))
                        if (Cthuvien.ValidationHelpers.Fb_Ctrl_kieu_nhap(ctrl))
                        {
                            string kq = chuyen.OBJ_S(b_dr.Cells[ctrl.Name].Value);
                            P_DAT_GTRI(ctrl, kq);
                        }
            }
            else P_MOI(b_f, b_cot);
        }
        public static void P_ROW_TEXT(Form b_f, Infragistics.Win.UltraWinGrid.UltraGridRow b_dr)
        {
            if (b_dr != null)
            {
                foreach (Control ctrl in b_f.Controls)
                    if (Cthuvien.ValidationHelpers.Fb_Ctrl_kieu_nhap(ctrl))
                    {
                        string kq = chuyen.OBJ_S(b_dr.Cells[ctrl.Name].Value);
                        P_DAT_GTRI(ctrl, kq);
                    }
            }
            else P_MOI(b_f);
        }
        /// <summary>
        /// TextBox and ComboBox come last in the else-if chain, so an editor type listed above
        /// takes precedence. Drop-downs are set by value, so m_value must match a "ma" value.
        /// </summary>
        public static void P_DAT_GTRI(Control b_ctrl, string m_value)// truyen gia tri vao control nhap
        {
            if (b_ctrl is DateEditor) (b_ctrl as DateEditor).Text = m_value;
            else if (b_ctrl is thang) (b_ctrl as thang).Text = m_value;
            else if (b_ctrl is NumberEditor) (b_ctrl as NumberEditor).Text = m_value;
            else if (b_ctrl is CodeEditor) (b_ctrl as CodeEditor).Text = m_value;
            else if (b_ctrl is TypeEditor) (b_ctrl as TypeEditor).Text = m_value;
            else if (b_ctrl is GroupEditor) (b_ctrl as GroupEditor).Text = m_value;
            else if (b_ctrl is LabelEditor) (b_ctrl as LabelEditor).Text = m_value;
            else if (b_ctrl is ContentEditor) (b_ctrl as ContentEditor).Text = m_value;
            else if (b_ctrl is NoteEditor) (b_ctrl as NoteEditor).Text = m_value;
            else if (b_ctrl is DR_nhap) (b_ctrl as DR_nhap).SelectedValue = m_value;
            else if (b_ctrl is DR_nhapE) (b_ctrl as DR_nhapE).Value = m_value;
            else if (b_ctrl is DR_nhapW) (b_ctrl as DR_nhapW).Value = m_value;
            else if (b_ctrl is TextBox) (b_ctrl as TextBox).Text = m_value;
            else if (b_ctrl is ComboBox) (b_ctrl as ComboBox).SelectedValue = m_value;
        }
        /// <summary>
        /// Control types not listed here return "".
        /// </summary>
        public static string Fs_LAY_GT(object sender)
        {
            if (sender is DateEditor) return (sender as DateEditor).Text;
            else if (sender is thang) return (sender as thang).Text;
            else if (sender is NumberEditor) return (sender as NumberEditor).Text;
            else if (sender is CodeEditor) return (sender as CodeEditor).Text;
            else if (sender is TypeEditor) return (sender as TypeEditor).Text;
            else if (sender is GroupEditor) return (sender as GroupEditor).Text;
            else if (sender is LabelEditor) return (sender as LabelEditor).Text;
            else if (sender is ContentEditor) return (sender as ContentEditor).Text;
            else if (sender is TextBox) return (sender as TextBox).Text;

            else if (sender is Infragistics.Win.UltraWinGrid.UltraGridCell) return (sender as Infragistics.Win.UltraWinGrid.UltraGridCell).Value.ToString();
            else if (sender is Infragistics.Win.UltraWinGrid.UltraGrid)
            {
                Infragistics.Win.UltraWinGrid.UltraGrid gr = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;
                // The active cell wins. Otherwise the first cell of the active row is used.
                if (gr.ActiveCell != null) return gr.ActiveCell.Value.ToString();
                else if (gr.ActiveRow != null) return gr.ActiveRow.Cells[0].Value.ToString();
                return "";
            }

            return "";
        }
        /// <summary>
        /// Dates reset to 31/12/3000, numbers to "0" and months to "01" rather than blank. Types
        /// not listed here are left untouched.
        /// </summary>
        public static void P_XOA(Control b_ctrl)//gan text cua control nhap la rong
        {
            if (b_ctrl is TypeEditor) (b_ctrl as TypeEditor).Text = "";
            else if (b_ctrl is DateEditor) (b_ctrl as DateEditor).Text = "31/12/3000";
            else if (b_ctrl is NumberEditor) (b_ctrl as NumberEditor).Text = "0";
            else if (b_ctrl is thang) (b_ctrl as thang).Text = "01";
            else if (b_ctrl is CodeEditor) (b_ctrl as CodeEditor).Text = "";
            else if (b_ctrl is ContentEditor) (b_ctrl as ContentEditor).Text = "";
            else if (b_ctrl is DR_nhap) (b_ctrl as DR_nhap).SelectedIndex = -1;
            else if (b_ctrl is TextBox) (b_ctrl as TextBox).Text = "";
            else if (b_ctrl is ComboBox) (b_ctrl as ComboBox).SelectedIndex = -1;
        }
        /// <summary>
        /// A control is cleared only when its kt_xoa code occurs in b_xoa (substring match). In
        /// this overload months reset to the current month instead of "01".
        /// </summary>
        public static void P_XOA(Control b_ctrl, string b_xoa)
        {
            if (b_ctrl is DateEditor)
            {
                if (b_xoa.IndexOf((b_ctrl as DateEditor).kt_xoa) != -1)
                    (b_ctrl as DateEditor).Text = "31/12/3000";
            }
            else if (b_ctrl is thang)
            {
                if (b_xoa.IndexOf((b_ctrl as thang).kt_xoa) != -1)
                    (b_ctrl as thang).Text = chuyen.DateToMonthDisplay(DateTime.Now);
            }
            else if (b_ctrl is NumberEditor)
            {
                if (b_xoa.IndexOf((b_ctrl as NumberEditor).kt_xoa) != -1)
                    (b_ctrl as NumberEditor).Text = "0";
            }
            else if (b_ctrl is CodeEditor)
            {
                if (b_xoa.IndexOf((b_ctrl as CodeEditor).kt_xoa) != -1)
                    (b_ctrl as CodeEditor).Text = "";
            }
            else if (b_ctrl is ContentEditor)
            {
                if (b_xoa.IndexOf((b_ctrl as ContentEditor).kt_xoa) != -1)
                    (b_ctrl as ContentEditor).Text = "";
            }
            else if (b_ctrl is DR_nhap)
            {
                if (b_xoa.IndexOf((b_ctrl as DR_nhap).kt_xoa) != -1)
                    (b_ctrl as DR_nhap).SelectedIndex = -1;
            }
            else if (b_ctrl is DR_nhapW)
            {
                if (b_xoa.IndexOf((b_ctrl as DR_nhap).kt_xoa) != -1)
                    (b_ctrl as DR_nhapW).ActiveRow = null;
            }
        }
        /// <summary>
        /// Matches Form.Name exactly and case-sensitively, not the caption.
        /// </summary>
        public static bool Fb_FORM_MO(string b_tenform)
        {
            for (int i = 0; i <= Application.OpenForms.Count - 1; i++)
            {
                if (Application.OpenForms[i].Name.ToString() == b_tenform)
                    return true;
            }
            return false;
        }
        public static void P_LOI(string b_tbao)
        { MessageBox.Show(b_tbao); }
        public static void P_LOI(Control b_ctrl, string b_tbao)//loi o vi tri ctrl
        { MessageBox.Show(b_tbao); }
        /// <summary>
        /// Only the source is set. DisplayMember and ValueMember must be set by the caller.
        /// </summary>
        public static void P_DROP_BANG(DR_nhap b_drop, DataTable b_dt)
        {

            b_drop.DataSource = b_dt;
        }
        public static void P_DROP_BANG(CheckedListBox b_check, DataTable b_dt)
        {
            b_check.DataSource = b_dt;

        }
        /// <summary>
        /// Each value serves as both code and display text. Rows are sorted by "ma", so the list
        /// order is the sorted order, not the array order. An empty array gives an empty list.
        /// </summary>
        public static void P_DROP_BIND(DR_nhap b_cbo, string[] gtri)
        {
            b_cbo.DisplayMember = "ten"; b_cbo.ValueMember = "ma";
            DataTable b_dt = new DataTable();
            TableHelper.P_THEM_COL(ref b_dt, "ma", "");
            TableHelper.P_THEM_COL(ref b_dt, "ten", "");
            for (int i = 0; i < gtri.Length; i++)
                TableHelper.P_THEM_HANG(ref b_dt, new string[] { "ma", "ten" }, new string[] { gtri[i], gtri[i] });
            TableHelper.SortTable(ref b_dt, "ma");
            b_cbo.DataSource = b_dt;
        }
        public static void P_DROP_BIND(ComboBox b_cbo, string[] gtri)
        {
            b_cbo.DisplayMember = "ten"; b_cbo.ValueMember = "ma";
            DataTable b_dt = new DataTable();
            TableHelper.P_THEM_COL(ref b_dt, "ma", "");
            TableHelper.P_THEM_COL(ref b_dt, "ten", "");
            for (int i = 0; i < gtri.Length; i++)
                TableHelper.P_THEM_HANG(ref b_dt, new string[] { "ma", "ten" }, new string[] { gtri[i], gtri[i] });
            TableHelper.SortTable(ref b_dt, "ma");
            b_cbo.DataSource = b_dt;
        }
        public static void P_DROP_BIND(CheckedListBox b_cbo, string[] gtri)
        {
            b_cbo.DisplayMember = "ten"; b_cbo.ValueMember = "ma";
            DataTable b_dt = new DataTable();
            TableHelper.P_THEM_COL(ref b_dt, "ma", "");
            TableHelper.P_THEM_COL(ref b_dt, "ten", "");
            for (int i = 0; i < gtri.Length; i++)
                TableHelper.P_THEM_HANG(ref b_dt, new string[] { "ma", "ten" }, new string[] { gtri[i], gtri[i] });
            TableHelper.SortTable(ref b_dt, "ma");
            b_cbo.DataSource = b_dt;
        }
    }
}
