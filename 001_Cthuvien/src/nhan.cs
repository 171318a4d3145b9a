/*
 * A text editor that holds designer settings. Apart from its property getters and setters, its one
 * behaviour is handing itself to khac.P_format when it is created. It has no OnEnter or key
 * handling, so in this class lke, gchu and ten are only stored and returned, and nothing here
 * posts text or cycles values.
 */
using System;
using Infragistics.Win.UltraWinEditors;

namespace Cthuvien
{
    public class nhan : UltraTextEditor
    {
        private bool _nhap = false;
        private string _lke;

        private string _gchu;
        private string _ten;
        private string _f_tkhao; private string _f_sht_tkhao;
        private string _ktc;



        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue(true), System.ComponentModel.Description("Số liệu nhập")]
        public bool nhap
        {
            get { return _nhap; }
            set { _nhap = value; }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Liệt kê giá trị")]
        public string lke
        {
            get { return chuyen.OBJ_S(_lke); }
            // lke is normalised with chuyen.OBJ_S on both set and get.
            set { _lke = chuyen.OBJ_S(value); }
        }

        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Tên đối tượng hiện ghi chú của Form")]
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
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Form tham khảo")]
        public string f_tkhao
        {
            get { return chuyen.OBJ_S(_f_tkhao); }
            // Both reference-form names pass through chuyen.OBJ_S when set and when read.
            set { _f_tkhao = chuyen.OBJ_S(value); }
        }
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.Description("Form tham khảo có bấm Shift")]
        public string f_sht_tkhao
        {
            get { return chuyen.OBJ_S(_f_sht_tkhao); }
            set { _f_sht_tkhao = chuyen.OBJ_S(value); }
        }


        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue("G"), System.ComponentModel.Description("Kích thước chuẩn C:Có,K:Không")]
        public string ktc
        {
            get { return kytu.C_NVL(chuyen.OBJ_S(_ktc), "C"); }
            // Keeps the first character, upper-cased, with "C" as the kytu.C_NVL default, so "kx"
            // is stored as "K".
            set { _ktc = kytu.C_NVL(value, "C").ToUpper().Substring(0, 1); }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Runs after base.OnCreateControl so the control exists when khac.P_format receives
            // it.
            khac.P_format(this);
        }
    }
}
