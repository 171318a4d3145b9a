/*
 * Base form for data-entry screens built on the DotNetBar Office2007Form. At layout it turns on
 * key preview and a fixed, non-maximizable border, so its KeyPress handling sees keys first: Enter
 * moves focus to the next control unless focus is in or on a grid, and Escape closes the form,
 * asking first when esc is set. On close it calls form2.P_DONG for each name listed in fcon and
 * then hands the active control to passControl. PassData writes form.Fs_LAY_GT(sender) into the
 * active control's text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using DevComponents.DotNetBar;

namespace Cthuvien
{
    public class fnhap : DevComponents.DotNetBar.Office2007Form
    {
        private bool _esc;
        [Bindable(true), Category("NSD"), DefaultValue(true), Description("Nhận nút ESC làm nút đóng form")]
        public bool esc
        {
            get { return _esc; }
            set { _esc = value; }
        }

        /// <summary>
        /// Semicolon-separated names handed one at a time to form2.P_DONG when the form closes;
        /// empty entries, as in "a;;b" or a trailing ";", are skipped.
        /// </summary>
        public string fcon = "";
        public delegate void PassControl(object sender);
        public PassControl passControl;
        /// <summary>
        /// The checks compare exact runtime types, so any other type, subclasses included, falls to
        /// the last branch, which casts to TextBox. A null or non-TextBox active control then
        /// throws, and the empty catch leaves its text unchanged.
        /// </summary>
        public virtual void PassData(object sender)
        {
            Object b_obj = this.ActiveControl;
            try
            {
                if (b_obj.GetType() == typeof(TextBox)) ((TextBox)b_obj).Text = form.Fs_LAY_GT(sender);
                else if (b_obj.GetType() == typeof(ma)) ((ma)b_obj).Text = form.Fs_LAY_GT(sender);
                else if (b_obj.GetType() == typeof(so)) ((so)b_obj).Text = form.Fs_LAY_GT(sender);
                else if (b_obj.GetType() == typeof(ngay)) ((ngay)b_obj).Text = form.Fs_LAY_GT(sender);
                else ((TextBox)b_obj).Text = form.Fs_LAY_GT(sender);
            }
            catch { }
        }

        protected override void InitLayout()
        {
            base.InitLayout();
            // KeyPreview lets the form's OnKeyPress see Enter and Escape before the focused child
            // control handles them.
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            String[] b_f = fcon.Split(';');
            // Read after base.OnClosed, so passControl receives whatever control is still recorded
            // as active at that point.
            Object b_obj = this.ActiveControl;
            for (Int32 i = 0; i < b_f.Length; i++) if (b_f[i] != "") form2.P_DONG(b_f[i]);
            if (passControl != null) passControl(b_obj);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            fnhap_KeyPress(this, e);
        }

        private void fnhap_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Three checks keep Enter inside grids: the active control is an UltraGrid, the
                // first 39 characters of its ToString text equal "UltraGrid", or its parent's
                // ToString text contains "UltraGrid", which also covers a cell editor hosted in a
                // grid.
                Control b_act = this.ActiveControl;
                if (b_act is UltraGrid) return;
                String b_name = chuoi.Left(b_act.ToString(), 39);
                if (b_name == "UltraGrid") return;
                String b_name1 = b_act.Parent.ToString();
                if (b_name1.Contains("UltraGrid")) return;

                // Moves forward in tab order, only to tab-stop controls, looking inside nested
                // containers and wrapping around after the last control.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {
                // With esc false Escape closes at once; with esc true the form closes only if the
                // user answers Yes.
                if (esc==false) this.Close();
                else
                {
                    DialogResult b_ok = MessageBox.Show("Bạn muốn thoát khỏi chương trình?", "Thông báo", MessageBoxButtons.YesNo);
                    if (b_ok == DialogResult.Yes) this.Close();
                }
            }
        }

    }
}
