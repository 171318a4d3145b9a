/*
 * UltraMaskedEdit subclass with designer settings in the NSD category, two plain string properties
 * and a nested kieu enum for the stored-result type. At creation it passes itself to
 * khac.P_format. Each time it gains focus it selects all its text and, when gchu is not empty,
 * calls form2.P_GTRI_TEXT with the form returned by form2.Fc_FORM for this control, the gchu name
 * and the ten value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;

namespace Cthuvien
{
    public class thang : UltraMaskedEdit
    {
        private string _kt_xoa;
        private string _ten;
        [Bindable(true), Category("NSD"), DefaultValue("X"), Description("Ký tự xóa")]
        public string kt_xoa
        {
            get { return kytu.C_NVL(chuyen.OBJ_S(_kt_xoa), "X"); }
            // Keeps one upper-cased character and falls back to "X" here rather than the "G" of
            // the drop-down wrappers, so "xoa" is stored as "X".
            set { _kt_xoa = kytu.C_NVL(value, "X").ToUpper().Substring(0, 1); }
        }

        [Bindable(true), Category("NSD"), DefaultValue(true), Description("Số liệu nhập")]
        public bool nhap
        {
            get { return _nhap; }
            set { _nhap = chuyen.OBJ_B(value); }
        }

        [Bindable(true), Category("NSD"), DefaultValue(false), Description("Hiện màu")]
        public bool hienmau
        {
            get { return _hienmau; }
            set { _hienmau = value; }
        }

        [Bindable(true), Category("NSD"), DefaultValue(kieu.S), Description("Kiểu lưu kết qủa: S-String, I-Int")]
        public kieu kieu_luu
        {
            get { return _kieu_luu; }
            set { _kieu_luu = value; }
        }
        [Bindable(true), Category("NSD"), DefaultValue("K"), Description("tên control")]
        public string ten
        {
            get { return chuyen.OBJ_S(_ten); }
            set { _ten = chuyen.OBJ_S(value); }
        }
        private string _f_sht_tkhao;
        private string _f_tkhao;
        public string f_sht_tkhao
        {
            get { return chuyen.OBJ_S(_f_sht_tkhao); }
            set { _f_sht_tkhao = chuyen.OBJ_S(value); }
        }
        public string f_tkhao
        {
            get { return chuyen.OBJ_S(_f_tkhao); }
            set { _f_tkhao = chuyen.OBJ_S(value); }
        }

        /// <summary>
        /// Starts as "gchu1", so OnEnter calls form2.P_GTRI_TEXT unless gchu is set to an empty
        /// string.
        /// </summary>
        private string _gchu = "gchu1";
        [Bindable(true), Category("NSD"), DefaultValue("gchu1"), Description("ID đối tượng trên Form hiện thông báo")]
        public string gchu
        {
            get { return chuyen.OBJ_S(_gchu); }
            set { _gchu = chuyen.OBJ_S(value); }
        }
        /// <summary>
        /// These backing fields are declared after the properties that use them; _kieu_luu starts
        /// as kieu.I.
        /// </summary>
        kieu _kieu_luu = kieu.I;
        bool _nhap = true;
        bool _hienmau = false;

        /// <summary>
        /// Values for kieu_luu; nothing in this class reads kieu_luu itself.
        /// </summary>
        public enum kieu
        {
            S, I
        };

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            khac.P_format(this);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Selecting everything on entry lets the next keystroke overwrite the whole value.
            this.SelectAll();
            if (gchu != "") form2.P_GTRI_TEXT(form2.Fc_FORM(this), gchu, ten);
        }
    }
}
