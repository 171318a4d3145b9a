/*
 * A text editor that adds designer settings, whole-text selection on focus and a label post to its
 * form. OnEnter selects all text and, when gchu is non-empty, passes ten to form2.P_GTRI_TEXT for
 * the form found by form2.Fc_FORM. OnCreateControl hands the control to khac.P_format. It has no
 * key filtering of its own.
 */
using System;
using Infragistics.Win.UltraWinEditors;

namespace Cthuvien
{
    public class nd : UltraTextEditor
    {
        private string _kt_xoa;
        private string _ktc;
        /// <summary>
        /// Starts as "gchu1", the designer default, so OnEnter posts ten unless gchu is cleared.
        /// </summary>
        private string _gchu = "gchu1";
        private string _ten;
        private string _f_tkhao; private string _f_sht_tkhao;


        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Form tham khảo")]
        public string f_tkhao
        {
            get { return chuyen.OBJ_S(_f_tkhao); }
            // Stored as given; OBJ_S is applied only on read.
            set { _f_tkhao = value; }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Form tham khảo có bấm Shift")]
        public string f_sht_tkhao
        {
            get { return chuyen.OBJ_S(_f_sht_tkhao); }
            set { _f_sht_tkhao = chuyen.OBJ_S(value); }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue("X"), System.ComponentModel.Description("Ký tự xóa")]
        public string kt_xoa
        {
            get { return kytu.C_NVL(chuyen.OBJ_S(_kt_xoa), "X"); }
            // Keeps the first character, upper-cased, with "X" passed as the kytu.C_NVL default,
            // so "xyz" becomes "X".
            set { _kt_xoa = kytu.C_NVL(value, "X").ToUpper().Substring(0, 1); }
        }
        private bool _nhap = true;

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(true), System.ComponentModel.Description("Số liệu nhập")]
        public bool nhap
        {
            get { return _nhap; }
            set { _nhap = chuyen.OBJ_B(value); }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue("gchu1"), System.ComponentModel.Description("ID đối tượng trên Form hiện thông báo")]
        public string gchu
        {
            get { return chuyen.OBJ_S(_gchu); }
            set { _gchu = chuyen.OBJ_S(value); }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue("G"), System.ComponentModel.Description("Kích thước chuẩn C:Có,K:Không")]
        public string ktc
        {
            get { return kytu.C_NVL(chuyen.OBJ_S(_ktc), "C"); }
            // Uses the same one-letter rule with "C" as the C_NVL default, so "kx" is stored as
            // "K".
            set { _ktc = kytu.C_NVL(value, "C").ToUpper().Substring(0, 1); }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(""), System.ComponentModel.Description("Tên hiển thị")]
        public string ten
        {
            get { return kytu.C_NVL(chuyen.OBJ_S(_ten), ""); }
            // ten goes through kytu.C_NVL on both set and get, while the other string properties
            // here use only chuyen.OBJ_S.
            set { _ten = kytu.C_NVL(value, ""); }
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Runs after base.OnCreateControl so the control exists when khac.P_format receives
            // it.
            khac.P_format(this);
        }
        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Selecting all first means typing replaces the value.
            SelectAll();
            if (this.gchu != "")
                form2.P_GTRI_TEXT(form2.Fc_FORM(this), gchu, this.ten);
        }
    }
}
