namespace Express.tracking {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class TrackingItem {
        
        private string sttField;
        
        private string ma_khField;
        
        private string ten_khField;
        
        private string ma_dviField;
        
        private string ngay_denField;
        
        private string so_billField;
        
        private string trang_thaiField;
        
        private string ngay_nhanField;
        
        private string nguoi_nhanField;
        
        private string chuc_vuField;
        
        private string ghi_chuField;
        
        private string dchiField;
        
        private string l_bpField;
        
        private string noi_guiField;
        
        private string ngay_guiField;
        
        private string nguoi_guiField;
        
        private string dvuField;

        private string noi_denField;

        private string ngay_htField;

        private string den_diField;

        private string ten_dviField;

        private string chi_tietField;

        private string ten_ttField;

        private string gioField;

        private string dchi_ctField;

        private string so_kienField;

        private string kluongField;

        private string hinh_anhField;

        private string ten_nnhanField;

        private string so_dt_btaField;

        private string cardidField;

        public string stt {
            get {
                return this.sttField;
            }
            set {
                this.sttField = value;
            }
        }
        
        public string ma_kh {
            get {
                return this.ma_khField;
            }
            set {
                this.ma_khField = value;
            }
        }
        
        public string ten_kh {
            get {
                return this.ten_khField;
            }
            set {
                this.ten_khField = value;
            }
        }
        
        public string ma_dvi {
            get {
                return this.ma_dviField;
            }
            set {
                this.ma_dviField = value;
            }
        }
        
        public string ngay_den {
            get {
                return this.ngay_denField;
            }
            set {
                this.ngay_denField = value;
            }
        }
        
        public string so_bill {
            get {
                return this.so_billField;
            }
            set {
                this.so_billField = value;
            }
        }
        
        public string trang_thai {
            get {
                return this.trang_thaiField;
            }
            set {
                this.trang_thaiField = value;
            }
        }
        
        public string ngay_nhan {
            get {
                return this.ngay_nhanField;
            }
            set {
                this.ngay_nhanField = value;
            }
        }
        
        public string nguoi_nhan {
            get {
                return this.nguoi_nhanField;
            }
            set {
                this.nguoi_nhanField = value;
            }
        }
        
        public string chuc_vu {
            get {
                return this.chuc_vuField;
            }
            set {
                this.chuc_vuField = value;
            }
        }
        
        public string ghi_chu {
            get {
                return this.ghi_chuField;
            }
            set {
                this.ghi_chuField = value;
            }
        }
        
        public string dchi {
            get {
                return this.dchiField;
            }
            set {
                this.dchiField = value;
            }
        }
        
        public string l_bp {
            get {
                return this.l_bpField;
            }
            set {
                this.l_bpField = value;
            }
        }
        
        public string noi_gui {
            get {
                return this.noi_guiField;
            }
            set {
                this.noi_guiField = value;
            }
        }
        
        public string ngay_gui {
            get {
                return this.ngay_guiField;
            }
            set {
                this.ngay_guiField = value;
            }
        }
        
        public string nguoi_gui {
            get {
                return this.nguoi_guiField;
            }
            set {
                this.nguoi_guiField = value;
            }
        }
        
        public string dvu {
            get {
                return this.dvuField;
            }
            set {
                this.dvuField = value;
            }
        }

        public string noi_den {
            get {
                return this.noi_denField;
            }
            set {
                this.noi_denField = value;
            }
        }

        public string ngay_ht {
            get {
                return this.ngay_htField;
            }
            set {
                this.ngay_htField = value;
            }
        }

        public string den_di {
            get {
                return this.den_diField;
            }
            set {
                this.den_diField = value;
            }
        }

        public string ten_dvi {
            get {
                return this.ten_dviField;
            }
            set {
                this.ten_dviField = value;
            }
        }

        public string chi_tiet {
            get {
                return this.chi_tietField;
            }
            set {
                this.chi_tietField = value;
            }
        }

        public string ten_tt {
            get {
                return this.ten_ttField;
            }
            set {
                this.ten_ttField = value;
            }
        }

        public string gio {
            get {
                return this.gioField;
            }
            set {
                this.gioField = value;
            }
        }

        public string dchi_ct {
            get {
                return this.dchi_ctField;
            }
            set {
                this.dchi_ctField = value;
            }
        }

        public string so_kien {
            get {
                return this.so_kienField;
            }
            set {
                this.so_kienField = value;
            }
        }

        public string kluong {
            get {
                return this.kluongField;
            }
            set {
                this.kluongField = value;
            }
        }

        public string hinh_anh {
            get {
                return this.hinh_anhField;
            }
            set {
                this.hinh_anhField = value;
            }
        }

        public string ten_nnhan {
            get {
                return this.ten_nnhanField;
            }
            set {
                this.ten_nnhanField = value;
            }
        }

        public string so_dt_bta {
            get {
                return this.so_dt_btaField;
            }
            set {
                this.so_dt_btaField = value;
            }
        }

        public string cardid {
            get {
                return this.cardidField;
            }
            set {
                this.cardidField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CuocItem {
        
        private string cuoc_phatField;
        
        private string cuoc_codField;
        
        public string cuoc_phat {
            get {
                return this.cuoc_phatField;
            }
            set {
                this.cuoc_phatField = value;
            }
        }
        
        public string cuoc_cod {
            get {
                return this.cuoc_codField;
            }
            set {
                this.cuoc_codField = value;
            }
        }
    }
}
