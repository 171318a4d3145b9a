/*
 * A text editor that cycles through a semicolon-separated list with the arrow keys and shows a
 * note text on focus. OnKeyDown splits lke and keeps the current index in the control's Tag. It
 * writes the part of the chosen entry before the first '-' into Text and sends ten plus the whole
 * entry to form2.P_GTRI_TEXT, with cthich as the second argument. OnEnter sends cthich under the
 * gchu name, and OnCreateControl hands the control to khac.P_format.
 */
using System;
using Infragistics.Win.UltraWinEditors;

namespace Cthuvien
{
    public class nhom : UltraTextEditor
    {
        private bool _nhap = true;
        private bool _kieu_unicode;
        private string _lke;
        private string _gchu;
        private string _ten;
        private string _cthich;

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


        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(false), System.ComponentModel.Description("Kiểu unicode ")]
        public bool kieu_unicode
        {
            get { return _kieu_unicode; }
            set { _kieu_unicode = value; }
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

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Chú thích cho đối tượng")]
        public string cthich
        {
            get { return chuyen.OBJ_S(_cthich); }
            set { _cthich = chuyen.OBJ_S(value); }
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyDown(e);
            try
            {
                // An empty lke turns cycling off and leaves arrow keys to the base editor.
                if (chuyen.OBJ_S(lke) == "") return;
                // Keys are compared by name, and any key other than the four arrows ends the
                // method here.
                if ((e.KeyCode.ToString() != System.Windows.Forms.Keys.Up.ToString()) &
                     (e.KeyCode.ToString() != System.Windows.Forms.Keys.Right.ToString()) &
                     (e.KeyCode.ToString() != System.Windows.Forms.Keys.Down.ToString()) &
                     (e.KeyCode.ToString() != System.Windows.Forms.Keys.Left.ToString()))
                    return;
                string[] mang = lke.Split(';');
                int d = 0;
                // With no saved index, Up or Right selects the first entry and Down or Left the
                // last, so for "A;B;C" Down shows "C".
                if (Tag == null)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.Right)
                        d = 0;
                    else if (e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Left)
                        d = mang.Length - 1;

                }

                else
                {
                    // Up and Right step forward and Down and Left step back, and the wrap adds or
                    // subtracts one list length: with three entries, index 0 and Down gives -1,
                    // which wraps to 2.
                    d = chuyen.OBJ_I(Tag);
                    if (e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.Right)
                        d = d + 1;
                    else if (e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Left)
                        d = d - 1;
                    if (d < 0)
                        d = d + mang.Length;
                    else if (d >= mang.Length)
                        d = d - mang.Length;
                }
                form2.P_GTRI_TEXT(form2.Fc_FORM(this), cthich, ten + ": " + mang[d]);
                // Tag is updated before Text, so any TextChanged handler already sees the new
                // index.
                Tag = d;
                Text = mang[d].Split('-')[0];
            }
            catch
            {
                // Any failure above, such as a Tag that is not a valid index for the current list,
                // ends with the "LOI_DINH_DANG_LKE" key passed to form2.P_LOI_CH.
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
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Selecting all first lets typing replace the value.
            SelectAll();
            // The text is sent only when gchu is non-empty, and the text sent is cthich, not ten.
            if (this.gchu != "")
                form2.P_GTRI_TEXT(form2.Fc_FORM(this), gchu, this.cthich);
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            khac.P_format(this);
        }
    }
}
