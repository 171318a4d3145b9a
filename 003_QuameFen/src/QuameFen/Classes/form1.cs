/*
 * Moves values between WinForms controls and DataTable rows by matching each control's Name
 * against column names, and it walks nested containers recursively. P_TEXT_ROW builds and adds a
 * row from a form, P_ROW_TEXT fills a form from a row, P_MOI clears text boxes and resets combo
 * boxes, and P_KTRA_CONTROL tells whether a control has a matching column.
 */
using Cthuvien;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Classes
{
    class form1
    {
        #region public datatable
        /// <summary>
        /// Each column is searched for across the whole control tree. Afterwards, any double column
        /// whose value reads back as empty through chuyen.OBJ_S, such as one that no control
        /// filled, is set to 0 before the row is added.
        /// </summary>
        public static void P_TEXT_ROW(ref DataTable b_dt, Control b_ct)
        {
            DataRow b_dr = b_dt.NewRow();
            for (int i = 0; i < b_dt.Columns.Count; i++)
                P_DQ(b_ct, ref b_dr, b_dt.Columns[i].ColumnName);
            for (int i = 0; i < b_dt.Columns.Count; i++)
            {
                if (chuyen.OBJ_S(b_dr[b_dt.Columns[i].ColumnName]) == "")
                    if (b_dt.Columns[i].DataType == typeof(double))
                        b_dr[b_dt.Columns[i].ColumnName] = 0;

            }
            b_dt.Rows.Add(b_dr);
        }

        /// <summary>
        /// Child containers are searched before the control itself is checked. If several controls
        /// share a column name, the last one visited wins. MaskedTextBox is not a TextBox subclass,
        /// so it needs its own check. A CheckBox is stored as "1" or "0".
        /// </summary>
        private static void P_DQ(Control b_form, ref DataRow b_dr, string b_ten_cot)
        {
            Control c;
            for (int i = 0; i < b_form.Controls.Count; i++)
            {
                c = (Control)b_form.Controls[i];
                if (c.Controls.Count > 0)
                {
                    P_DQ(c, ref b_dr, b_ten_cot);
                }
                if (b_ten_cot == c.Name)
                {
                    if (c is TextBox)
                    { b_dr[b_ten_cot] = c.Text; }
                    if (c is ComboBox)
                    {
                        ComboBox cmb = (ComboBox)c;
                        b_dr[b_ten_cot] = cmb.SelectedValue;
                    }
                    if (c is CheckBox)
                    {
                        CheckBox ckb = (CheckBox)c;
                        if (ckb.Checked)
                            b_dr[b_ten_cot] = "1";
                        else
                            b_dr[b_ten_cot] = "0";
                    }
                    if (c is MaskedTextBox)
                    { b_dr[b_ten_cot] = c.Text; }

                }
            }
        }
        public static void P_ROW_TEXT(DataRow b_dr, Control b_ct)
        {
            DataTable b_dt = b_dr.Table;
            Control c;
            for (int i = 0; i < b_ct.Controls.Count; i++)
            {
                c = (Control)b_ct.Controls[i];
                if (c.Controls.Count > 0) P_ROW_TEXT(b_dr, c);
                // These are exact type comparisons, so subclasses of a listed control type are not
                // filled.
                if (c.GetType() == typeof(textTB))
                {
                    // The P_KTRA_CONTROL guard keeps b_dr[c.Name] from throwing for a control that
                    // has no column of that name.
                    if(P_KTRA_CONTROL(c, b_dt))((textTB)c).Text = chuyen.OBJ_S(b_dr[c.Name]);
                }
                if (c.GetType() == typeof(soTB))
                {
                    if (P_KTRA_CONTROL(c, b_dt)) ((soTB)c).Text = chuyen.OBJ_S(b_dr[c.Name]);
                }
                if (c.GetType() == typeof(TextBox))
                {
                    if (P_KTRA_CONTROL(c, b_dt)) ((TextBox)c).Text = chuyen.OBJ_S(b_dr[c.Name]);
                }
                if (c.GetType() == typeof(MaskedTextBox))
                {
                    if (P_KTRA_CONTROL(c, b_dt)) ((MaskedTextBox)c).Text = chuyen.OBJ_S(b_dr[c.Name]);
                }
                if (c.GetType() == typeof(ComboBox))
                {
                    if (P_KTRA_CONTROL(c, b_dt))((ComboBox)c).SelectedValue = chuyen.OBJ_S(b_dr[c.Name]);
                }
                if (c.GetType() == typeof(CheckBox))
                {
                    if (P_KTRA_CONTROL(c, b_dt))
                    {
                        // Any value other than "1" or "0" leaves the check state as it was.
                        if (chuyen.OBJ_S(b_dr[c.Name]) == "1")
                            ((CheckBox)c).Checked = true;
                        if (chuyen.OBJ_S(b_dr[c.Name]) == "0")
                            ((CheckBox)c).Checked = false;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Only controls whose type is exactly TextBox or ComboBox are reset, and each such
        /// ComboBox needs at least one item for Items[0].
        /// </summary>
        public static void P_MOI(Control b_ctr)
        {
            Control c;
            for (int i = 0; i < b_ctr.Controls.Count; i++)
            {
                c = (Control)b_ctr.Controls[i];
                if (c.Controls.Count > 0) P_MOI(c);
                if (c.GetType() == typeof(TextBox))
                {
                    ((TextBox)c).Text = "";
                }
                if (c.GetType() == typeof(ComboBox))
                {
                    ((ComboBox)c).SelectedItem = ((ComboBox)c).Items[0];
                }
            }
        }

        public static bool P_KTRA_CONTROL(Control b_ctr, DataTable b_dt)
        {
            for (int i = 0; i < b_dt.Columns.Count; i++)
            {
                // This is a case-sensitive comparison against the column name after kytu.C_NVL. It
                // returns true at the first match, and false when the table has no columns.
                if (kytu.C_NVL(b_dt.Columns[i].ColumnName) == b_ctr.Name)
                    return true;
            }

            return false;
        }
    }
}
