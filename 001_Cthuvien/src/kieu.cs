/*
 * A text editor that steps through a semicolon-separated value list with the arrow keys and posts
 * label text to its form. OnKeyDown splits lke and uses the control's Tag as the current index. It
 * writes the chosen entry's leading part into Text and sends ten plus the whole entry to
 * form2.P_GTRI_TEXT under the gchu name. OnEnter sends ten alone the same way, and OnCreateControl
 * hands the control to khac.P_format.
 */
using System;
using Infragistics.Win.UltraWinEditors;

namespace Cthuvien
{
    public class kieu : UltraTextEditor
    {

        private bool _nhap = true;
        private string _lke;
        /// <summary>
        /// Starts as "gchu1", the same value the designer attribute lists, so OnEnter's non-empty
        /// check passes unless gchu is cleared.
        /// </summary>
        private string _gchu = "gchu1";
        private string _ten;



        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(true), System.ComponentModel.Description("Số liệu nhập")]
        public bool nhap
        {
            get { return _nhap; }
            set { _nhap = chuyen.OBJ_B(value); }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Liệt kê giá trị")]
        public string lke
        {
            get { return chuyen.OBJ_S(_lke); }
            set { _lke = chuyen.OBJ_S(value); }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue("gchu1"), System.ComponentModel.Description("ID đối tượng trên Form hiện thông báo")]
        public string gchu
        {
            get { return chuyen.OBJ_S(_gchu); }
            set { _gchu = chuyen.OBJ_S(value); }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Tên gắn thông báo")]
        public string ten
        {
            get { return chuyen.OBJ_S(_ten); }
            set { _ten = chuyen.OBJ_S(value); }
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyDown(e);
            try
            {
                // An empty lke turns cycling off, and arrow keys then do only what the base editor
                // does with them.
                if (chuyen.OBJ_S(lke) == "") return;
                if ((e.KeyCode.ToString() != System.Windows.Forms.Keys.Up.ToString()) &
                     (e.KeyCode.ToString() != System.Windows.Forms.Keys.Right.ToString()) &
                     (e.KeyCode.ToString() != System.Windows.Forms.Keys.Down.ToString()) &
                     (e.KeyCode.ToString() != System.Windows.Forms.Keys.Left.ToString()))
                    return;
                // Each entry is one step, and a trailing ";" adds an empty entry that becomes a
                // step with empty Text, so "A;B;" gives three steps.
                string[] mang = lke.Split(';');
                int d = 0;
                // With no saved index, Up or Right starts at the first entry and Down or Left at
                // the last.
                if (Tag == null)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.Right)
                        d = 0;
                    else if (e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Left)
                        d = mang.Length - 1;

                }

                else
                {
                    d = chuyen.OBJ_I(Tag);
                    if (e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.Right)
                        d = d + 1;
                    else if (e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Left)
                        d = d - 1;
                    // The wrap corrects by one list length only, so it expects Tag to hold 0 to
                    // Length-1: with three entries and Tag 2, Up gives 3, which wraps to 0.
                    if (d < 0)
                        d = d + mang.Length;
                    else if (d >= mang.Length)
                        d = d - mang.Length;
                }
                form2.P_GTRI_TEXT(form2.Fc_FORM(this), gchu, ten + ": " + mang[d]);
                Tag = d;
                // Text takes the part before the first '-', so entry "01-Cash" sets Text to "01"
                // while the posted text keeps the whole entry.
                Text = mang[d].Split('-')[0];
            }
            catch
            {
                // Any exception in the steps above, such as an index outside the list, ends here
                // with the "LOI_DINH_DANG_LKE" key passed to form2.P_LOI_CH.
                form2.P_LOI_CH(this, "LOI_DINH_DANG_LKE");
            }
        }
        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            string so = e.KeyChar.ToString().ToLower();
            string so1 = "";

            if (!so1.Contains(so)) e.Handled = true;
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            khac.P_format(this);
        }
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            SelectAll();
            if (this.gchu != "")
                form2.P_GTRI_TEXT(form2.Fc_FORM(this), gchu, this.ten);
        }
    }
}
