/*
 * Wraps the Infragistics UltraComboEditor with the same five NSD designer settings as the other
 * drop-down wrappers, and passes the control to khac.P_format when it is first created. The
 * settings are only stored; nothing in this class reads them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace Cthuvien
{
    public class DR_nhapE : UltraComboEditor
    {
        private string _kt_xoa;
        [Bindable(true), Category("NSD"), DefaultValue("G"), Description("Ký tự xóa")]
        public string kt_xoa
        {
            get { return kytu.C_NVL(chuyen.OBJ_S(_kt_xoa), "G"); }
            // Only the first upper-cased character of the kytu.C_NVL result is kept, so "g"
            // becomes "G" and "del" becomes "D".
            set { _kt_xoa = kytu.C_NVL(value, "G").ToUpper().Substring(0, 1); }
        }

        private bool _nhap = true;
        [Bindable(true), Category("NSD"), DefaultValue(true), Description("Số liệu nhập")]
        public bool nhap
        {
            get { return _nhap; }
            set { _nhap = value; }
        }

        private string _kieu;
        [Bindable(true), Category("NSD"), DefaultValue("S"), Description("Kiểu lưu: D-Date,N-Double,I-Int,S-String")]
        public string kieu
        {
            get { return _kieu; }
            set { _kieu = value; }
        }

        private bool _kieu_unicode = false;
        [Bindable(true), Category("NSD"), DefaultValue(false), Description("Kiểu chữ unicode")]
        public bool kieu_unicode
        {
            get { return _kieu_unicode; }
            set { _kieu_unicode = value; }
        }

        private string _ten;
        [Bindable(true), Category("NSD"), Description("Tên trường lưu giá trị hiện trên drop")]
        public string ten
        {
            get { return chuyen.OBJ_S(_ten); }
            set { _ten = chuyen.OBJ_S(value); }
        }
        protected override void OnCreateControl()
        {
            // khac.P_format runs after the base creation step, so whatever it sets is the last
            // thing applied when the control is created.
            base.OnCreateControl();
            khac.P_format(this);
        }
    }
}
