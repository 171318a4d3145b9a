/*
 * A masked date editor that carries designer settings for how its value is stored and posts its
 * label text on focus. The nested enum kieu lists the storage kinds that kieu_luu chooses from.
 * Inside this class the name kieu means that enum, not the kieu editor class in the same
 * namespace, because nested types are found first. OnEnter selects all text and, when gchu is
 * non-empty, sends ten to form2.P_GTRI_TEXT. OnCreateControl hands the control to khac.P_format.
 */
using System;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Cthuvien
{
    public class ngay : UltraMaskedEdit
    {
        private string _kt_xoa;
        private string _f_tkhao; private string _f_sht_tkhao;
        private bool _kieu_date;
        private string _gchu = "gchu1";
        private bool _ktra = false;
        /// <summary>
        /// kieu.I here is the nested enum's member, so the stored kind starts as I.
        /// </summary>
        private kieu _kieu_luu = kieu.I;
        private string _ten;
        private bool _hienmau = false;
        private bool _nhap = true;


        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue("X"), System.ComponentModel.Description("Ký tự xóa")]
        public string kt_xoa
        {
            get { return kytu.C_NVL(chuyen.OBJ_S(_kt_xoa), "X"); }
            // Keeps the first character, upper-cased, with "X" as the default given to kytu.C_NVL,
            // so "del" becomes "D".
            set { _kt_xoa = kytu.C_NVL(value, "X").ToUpper().Substring(0, 1); }
        }



        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(true), System.ComponentModel.Description("Số liệu nhập")]
        public bool nhap
        {
            get { return _nhap; }
            set { _nhap = value; }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(false), System.ComponentModel.Description("Hiện màu")]
        public bool hienmau
        {
            get { return _hienmau; }
            set { _hienmau = value; }
        }


        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Form tham khảo")]
        public string f_tkhao
        {
            get { return chuyen.OBJ_S(_f_tkhao); }
            // Both reference-form names go through chuyen.OBJ_S on set and on get.
            set { _f_tkhao = chuyen.OBJ_S(value); }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Form tham khảo có bấm Shift")]
        public string f_sht_tkhao
        {
            get { return chuyen.OBJ_S(_f_sht_tkhao); }
            set { _f_sht_tkhao = chuyen.OBJ_S(value); }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(true), System.ComponentModel.Description("Giá trị kiểu Date")]
        public bool kieu_date
        {
            get { return _kieu_date; }
            set { _kieu_date = value; }
        }

        /// <summary>
        /// ktra carries no designer attributes, so the designer lists it outside the NSD category.
        /// </summary>
        public bool ktra
        {
            get { return _ktra; }
            set { _ktra = value; }
        }

        /// <summary>
        /// The DefaultValue matches the field initializer, so the designer serializes kieu_luu only
        /// when it differs from I.
        /// </summary>
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(kieu.I), System.ComponentModel.Description("Kiểu lưu kết qủa:D-Date, S-String, I-Int")]
        public kieu kieu_luu
        {
            get { return _kieu_luu; }
            set { _kieu_luu = value; }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue("Ngày"), System.ComponentModel.Description("Tên gắn thông báo")]
        public string ten
        {
            get { return chuyen.OBJ_S(_ten); }
            set { _ten = chuyen.OBJ_S(value); }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue("gchu1"), System.ComponentModel.Description("ID đối tượng trên Form hiện thông báo")]
        public string gchu
        {
            get { return chuyen.OBJ_S(_gchu); }
            set { _gchu = chuyen.OBJ_S(value); }
        }

        /// <summary>
        /// yyyymmdd, bin01, so and PT_NN are the stored forms some 003 forms name; form2 keeps the
        /// text for them as it does for S.
        /// </summary>
        public enum kieu
        {
            /// <summary>
            /// Members get the implicit values 0 to 6 in this order, so inserting or reordering
            /// changes the number that any cast or stored integer refers to.
            /// </summary>
            D, S, I, yyyymmdd, bin01, so, PT_NN
        }

        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Selecting all first lets typing replace the whole date.
            SelectAll();
            // The text is sent only when gchu is non-empty; _gchu starts as "gchu1".
            if (this.gchu != "")
                form2.P_GTRI_TEXT(form2.Fc_FORM(this), gchu, this.ten);
        }
        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            int j;
            int den = this.Text.Length;
            for (j = den; j > 0; j--)
            {
                if (Text[j - 1] == '_')
                    break;
            }
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Formatting runs after base creation so the control exists when khac.P_format
            // receives it.
            khac.P_format(this);
        }

    }
}
