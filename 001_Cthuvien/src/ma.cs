/*
 * A code-entry text editor that filters typed characters and posts its label text on focus.
 * OnKeyPress builds an allowed set from kieu_chu and kieu_so and adds kt_loc. It then suppresses
 * any character whose lower-case form is outside that set, and always lets backspace through.
 * OnEnter selects the whole text and, when gchu is set, sends ten to form2.P_GTRI_TEXT for the
 * control's form. OnCreateControl hands the control to khac.P_format.
 */
using System;
using Infragistics.Win.UltraWinEditors;

namespace Cthuvien
{
    public class ma : UltraTextEditor
    {

        /// <summary>
        /// Extra characters accepted on top of the letter or digit set; by default '/' and ':' are
        /// allowed.
        /// </summary>
        private string _kt_loc = "/:";
        private string _kt_xoa;
        private bool _nhap = true;
        private string _f_tkhao; private string _f_sht_tkhao;

        private string _lke;
        private string _ktra;
        private string _gchu;
        private string _ten;
        /// <summary>
        /// OnKeyPress reads these flags to pick the allowed set, and it tests kieu_chu first.
        /// </summary>
        private bool _kieu_chu;
        private bool _kieu_unicode;
        private bool _kieu_so;

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue("G"), System.ComponentModel.Description("Ký tự xóa")]
        public string kt_xoa
        {
            get { return kytu.C_NVL(chuyen.OBJ_S(_kt_xoa), "G"); }
            // Stores only the first character, upper-cased, so "abc" is kept as "A".
            set { _kt_xoa = kytu.C_NVL(value, "G").ToUpper().Substring(0, 1); }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(true), System.ComponentModel.Description("Số liệu nhập")]
        public bool nhap
        {
            get { return _nhap; }
            set { _nhap = chuyen.OBJ_B(value); }
        }


        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Form tham khảo")]
        public string f_tkhao
        {
            get { return chuyen.OBJ_S(_f_tkhao); }
            // Stored as given; OBJ_S is applied only when the value is read.
            set { _f_tkhao = value; }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Form tham khảo có bấm Shift")]
        public string f_sht_tkhao
        {
            get { return chuyen.OBJ_S(_f_sht_tkhao); }
            set { _f_sht_tkhao = chuyen.OBJ_S(value); }
        }

        /// <summary>
        /// Kiểu nhập
        /// Giá trị False: Cho phép nhập kiểu chuỗi/số
        /// Giá trị True: Chỉ cho nhập kiểu chuỗi
        /// </summary>
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(false), System.ComponentModel.Description("Kiểu chữ in hoa")]
        public bool kieu_chu
        {
            get { return _kieu_chu; }
            set { _kieu_chu = chuyen.OBJ_B(value); }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(false), System.ComponentModel.Description("Kiểu chữ unicode")]
        public bool kieu_unicode
        {
            get { return _kieu_unicode; }
            set { _kieu_unicode = chuyen.OBJ_B(value); }
        }
        /// <summary>
        /// Kiểu nhập
        /// Giá trị True: Chỉ cho phép nhập kiểu số
        /// Giá trị False: Cho phép nhập bình thường
        /// </summary>
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(false), System.ComponentModel.Description("Chỉ nhập số")]
        public bool kieu_so
        {
            get { return _kieu_so; }
            set { _kieu_so = chuyen.OBJ_B(value); }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Liệt kê giá trị")]
        public string lke
        {
            get { return chuyen.OBJ_S(_lke); }
            set { _lke = chuyen.OBJ_S(value); }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Kiểm tra DB: bảng, trường kiểm tra, trường kết qủa")]
        public string ktra
        {
            get { return chuyen.OBJ_S(_ktra); }
            set { _ktra = chuyen.OBJ_S(value); }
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

        /// <summary>
        /// Appended to the allowed set on every key press, so a change takes effect on the next
        /// character without recreating the control.
        /// </summary>
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Ký tự cho phép nhập")]
        public string kt_loc
        {
            get { return chuyen.OBJ_S(_kt_loc); }
            set { _kt_loc = chuyen.OBJ_S(value); }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Formatting runs after the base creation step, so the control exists when
            // khac.P_format receives it.
            khac.P_format(this);
        }
        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            switch (e.KeyChar)
            {
                // Backspace is handled before the filter so that deleting works in every mode.
                case '\b': // back key
                    e.Handled = false;
                    break;
                default:
                    {
                        // Lower-casing lets upper-case letters match the lower-case set: typing
                        // 'Q' checks "q".
                        string so = e.KeyChar.ToString().ToLower();
                        string so1 = "";
                        // kieu_chu wins over kieu_so when both are true, which gives letters only;
                        // with neither set, both digits and letters are allowed.
                        if (kieu_chu == true)
                            so1 = "abcdefghijklmnopqrstuvwxyz";
                        else
                            if (kieu_so == true)
                            so1 = "1234567890";
                        else
                            so1 = "1234567890abcdefghijklmnopqrstuvwxyz";  
                        // With kieu_so true and the default kt_loc, the set is "1234567890/:", so
                        // 'A' or a space is blocked.
                        so1 = so1 + kt_loc;
                        if (!so1.Contains(so))
                        {
                            // Setting Handled stops the character from reaching the editor's text.
                            e.Handled = true;
                        }
                        break;

                    }
            }
        }
        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Selecting all first means the next keystroke replaces the current value.
            SelectAll();
            // The text is sent only when gchu is non-empty, and posting uses the form that
            // form2.Fc_FORM returns for this control.
            if (this.gchu != "")
                form2.P_GTRI_TEXT(form2.Fc_FORM(this), gchu, this.ten);
        }
    }
}
