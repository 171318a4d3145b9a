/*
 * A numeric editor that adds designer settings such as so_tp, so_nguyen and co_dau, and posts its
 * label text on focus. so_tp and so_nguyen are clamped at zero when set, and co_dau and kt_xoa
 * keep one upper-case letter. OnEnter selects the whole value and, when gchu is non-empty, sends
 * ten to form2.P_GTRI_TEXT for the form found by form2.Fc_FORM. OnCreateControl hands the control
 * to khac.P_format.
 */
using System;
using Infragistics.Win.UltraWinEditors;

namespace Cthuvien
{
    public class so : UltraNumericEditor
    {

        private int _so_tp;

        private string _kt_xoa;
        private bool _nhap = true;
        private string _f_tkhao; private string _f_sht_tkhao;
        private bool _tinh = false;
        private string _co_dau;
        private int _so_nguyen = 13;
        private string _gchu;
        private string _ten;

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue("X"), System.ComponentModel.Description("Ký tự xóa")]
        public string kt_xoa
        {
            get { return kytu.C_NVL(chuyen.OBJ_S(_kt_xoa), "X"); }
            // Keeps the first character, upper-cased, with "X" as the kytu.C_NVL default, so "abc"
            // becomes "A".
            set { _kt_xoa = kytu.C_NVL(value, "X").ToUpper().Substring(0, 1); }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(true), System.ComponentModel.Description("Số liệu nhập")]
        public bool nhap
        {
            get { return _nhap; }
            set { _nhap = chuyen.OBJ_B(value); }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(false), System.ComponentModel.Description("Là trường tính toán")]
        public bool tinh
        {
            get { return _tinh; }
            // Both bool setters pass the value through chuyen.OBJ_B before storing it.
            set { _tinh = chuyen.OBJ_B(value); }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(""), System.ComponentModel.Description("Form tham khảo")]
        public string f_tkhao
        {
            get { return chuyen.OBJ_S(_f_tkhao); }
            // Reference-form names pass through chuyen.OBJ_S on set and get.
            set { _f_tkhao = chuyen.OBJ_S(value); }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(""), System.ComponentModel.Description("Form tham khảo có bấm Shift")]
        public string f_sht_tkhao
        {
            get { return chuyen.OBJ_S(_f_sht_tkhao); }
            set { _f_sht_tkhao = chuyen.OBJ_S(value); }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue("K"), System.ComponentModel.Description("Có dấu")]
        public string co_dau
        {
            get { return kytu.C_NVL(chuyen.OBJ_S(_co_dau), "K"); }
            // Keeps one upper-case letter with "K" as the C_NVL default, so "cx" is stored as "C".
            set { _co_dau = kytu.C_NVL(value, "K").ToUpper().Substring(0, 1); }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(0), System.ComponentModel.Description("Số thập phân")]
        public int so_tp
        {
            get { return _so_tp; }
            // Negative values are clamped: setting -2 stores 0, while 3 is kept as 3.
            set { _so_tp = value < 0 ? 0 : value; }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(11), System.ComponentModel.Description("Số nguyên")]
        public int so_nguyen
        {
            get { return _so_nguyen; }
            // Uses the same clamp as so_tp, and there is no upper limit, so any non-negative int
            // is kept.
            set { _so_nguyen = value < 0 ? 0 : value; }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue("gchu1"), System.ComponentModel.Description("ID đối tượng trên Form hiện thông báo")]
        public string gchu
        {
            get { return chuyen.OBJ_S(_gchu); }
            set { _gchu = chuyen.OBJ_S(value); }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(""), System.ComponentModel.Description("Tên gắn thông báo")]
        public string ten
        {
            get { return chuyen.OBJ_S(_ten); }
            set { _ten = chuyen.OBJ_S(value); }
        }

        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Runs after base.OnCreateControl so the control exists when khac.P_format receives
            // it.
            khac.P_format(this);
        }
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Selecting the whole value first lets the next digits replace it.
            SelectAll();
            // _gchu has no initializer here, and the label text is sent only when gchu is
            // non-empty.
            if (this.gchu != "")
                form2.P_GTRI_TEXT(form2.Fc_FORM(this), gchu, this.ten);
        }
    }
}
