namespace Express.snappy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="norrodorSoap", Namespace="http://tempuri.org/")]
    public class norrodor : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback norrodor_cap_nhat_trang_thaiOperationCompleted;
        
        private System.Threading.SendOrPostCallback norrodor_hookOperationCompleted;
        
        private System.Threading.SendOrPostCallback snappy_lo_trinhOperationCompleted;
        
        private System.Threading.SendOrPostCallback best_lay_tokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback ghsv_lay_tokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback usg_lay_tokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback njv_lay_tokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback lay_token_247OperationCompleted;
        
        private System.Threading.SendOrPostCallback lay_token_newpostOperationCompleted;
        
        private System.Threading.SendOrPostCallback best_tao_donOperationCompleted;
        
        private System.Threading.SendOrPostCallback odoo_gach_noOperationCompleted;
        
        private System.Threading.SendOrPostCallback best_tao_don_01OperationCompleted;
        
        private System.Threading.SendOrPostCallback ghsv_tao_donOperationCompleted;
        
        private System.Threading.SendOrPostCallback vnpost_tao_donOperationCompleted;
        
        private System.Threading.SendOrPostCallback vnpost_sua_donOperationCompleted;
        
        private System.Threading.SendOrPostCallback ghsv_infoOperationCompleted;
        
        private System.Threading.SendOrPostCallback vnpost_infoOperationCompleted;
        
        private System.Threading.SendOrPostCallback best_huy_billOperationCompleted;
        
        private System.Threading.SendOrPostCallback best_sua_billOperationCompleted;
        
        private System.Threading.SendOrPostCallback best_sua_dcOperationCompleted;
        
        private System.Threading.SendOrPostCallback njv_tao_donOperationCompleted;
        
        private System.Threading.SendOrPostCallback jvt_tao_donOperationCompleted;
        
        private System.Threading.SendOrPostCallback jvt_huy_donOperationCompleted;
        
        private System.Threading.SendOrPostCallback hbb_tao_donOperationCompleted;
        
        private System.Threading.SendOrPostCallback norrodor_tao_donOperationCompleted;
        
        private System.Threading.SendOrPostCallback nap_cuocOperationCompleted;
        
        private System.Threading.SendOrPostCallback qrcodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback qrcode_cpnOperationCompleted;
        
        private System.Threading.SendOrPostCallback base64OperationCompleted;
        
        private System.Threading.SendOrPostCallback boxme_kq_phatOperationCompleted;
        
        private System.Threading.SendOrPostCallback tamson_kq_phatOperationCompleted;
        
        private System.Threading.SendOrPostCallback kilo_kq_phatOperationCompleted;
        
        private System.Threading.SendOrPostCallback kilo_kh_kq_phatOperationCompleted;
        
        private System.Threading.SendOrPostCallback boxme_kh_kq_phatOperationCompleted;
        
        private System.Threading.SendOrPostCallback hook_kq_phatOperationCompleted;
        
        private System.Threading.SendOrPostCallback hook_kq_phat_odooOperationCompleted;
        
        private System.Threading.SendOrPostCallback usg_kq_phatOperationCompleted;
        
        private System.Threading.SendOrPostCallback topmove_kq_phatOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public norrodor() {
            this.Url = global::Express.Properties.Settings.Default.Express_snappy_norrodor;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event norrodor_cap_nhat_trang_thaiCompletedEventHandler norrodor_cap_nhat_trang_thaiCompleted;
        
        /// <remarks/>
        public event norrodor_hookCompletedEventHandler norrodor_hookCompleted;
        
        /// <remarks/>
        public event snappy_lo_trinhCompletedEventHandler snappy_lo_trinhCompleted;
        
        /// <remarks/>
        public event best_lay_tokenCompletedEventHandler best_lay_tokenCompleted;
        
        /// <remarks/>
        public event ghsv_lay_tokenCompletedEventHandler ghsv_lay_tokenCompleted;
        
        /// <remarks/>
        public event usg_lay_tokenCompletedEventHandler usg_lay_tokenCompleted;
        
        /// <remarks/>
        public event njv_lay_tokenCompletedEventHandler njv_lay_tokenCompleted;
        
        /// <remarks/>
        public event lay_token_247CompletedEventHandler lay_token_247Completed;
        
        /// <remarks/>
        public event lay_token_newpostCompletedEventHandler lay_token_newpostCompleted;
        
        /// <remarks/>
        public event best_tao_donCompletedEventHandler best_tao_donCompleted;
        
        /// <remarks/>
        public event odoo_gach_noCompletedEventHandler odoo_gach_noCompleted;
        
        /// <remarks/>
        public event best_tao_don_01CompletedEventHandler best_tao_don_01Completed;
        
        /// <remarks/>
        public event ghsv_tao_donCompletedEventHandler ghsv_tao_donCompleted;
        
        /// <remarks/>
        public event vnpost_tao_donCompletedEventHandler vnpost_tao_donCompleted;
        
        /// <remarks/>
        public event vnpost_sua_donCompletedEventHandler vnpost_sua_donCompleted;
        
        /// <remarks/>
        public event ghsv_infoCompletedEventHandler ghsv_infoCompleted;
        
        /// <remarks/>
        public event vnpost_infoCompletedEventHandler vnpost_infoCompleted;
        
        /// <remarks/>
        public event best_huy_billCompletedEventHandler best_huy_billCompleted;
        
        /// <remarks/>
        public event best_sua_billCompletedEventHandler best_sua_billCompleted;
        
        /// <remarks/>
        public event best_sua_dcCompletedEventHandler best_sua_dcCompleted;
        
        /// <remarks/>
        public event njv_tao_donCompletedEventHandler njv_tao_donCompleted;
        
        /// <remarks/>
        public event jvt_tao_donCompletedEventHandler jvt_tao_donCompleted;
        
        /// <remarks/>
        public event jvt_huy_donCompletedEventHandler jvt_huy_donCompleted;
        
        /// <remarks/>
        public event hbb_tao_donCompletedEventHandler hbb_tao_donCompleted;
        
        /// <remarks/>
        public event norrodor_tao_donCompletedEventHandler norrodor_tao_donCompleted;
        
        /// <remarks/>
        public event nap_cuocCompletedEventHandler nap_cuocCompleted;
        
        /// <remarks/>
        public event qrcodeCompletedEventHandler qrcodeCompleted;
        
        /// <remarks/>
        public event qrcode_cpnCompletedEventHandler qrcode_cpnCompleted;
        
        /// <remarks/>
        public event base64CompletedEventHandler base64Completed;
        
        /// <remarks/>
        public event boxme_kq_phatCompletedEventHandler boxme_kq_phatCompleted;
        
        /// <remarks/>
        public event tamson_kq_phatCompletedEventHandler tamson_kq_phatCompleted;
        
        /// <remarks/>
        public event kilo_kq_phatCompletedEventHandler kilo_kq_phatCompleted;
        
        /// <remarks/>
        public event kilo_kh_kq_phatCompletedEventHandler kilo_kh_kq_phatCompleted;
        
        /// <remarks/>
        public event boxme_kh_kq_phatCompletedEventHandler boxme_kh_kq_phatCompleted;
        
        /// <remarks/>
        public event hook_kq_phatCompletedEventHandler hook_kq_phatCompleted;
        
        /// <remarks/>
        public event hook_kq_phat_odooCompletedEventHandler hook_kq_phat_odooCompleted;
        
        /// <remarks/>
        public event usg_kq_phatCompletedEventHandler usg_kq_phatCompleted;
        
        /// <remarks/>
        public event topmove_kq_phatCompletedEventHandler topmove_kq_phatCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/norrodor_cap_nhat_trang_thai", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string norrodor_cap_nhat_trang_thai(string ORDER_NUMBER, string REFERENCE, string ORDER_STATUSDATE, string ORDER_STATUS, string STATUS_NAME, string LOCALION_CURRENTLY, string NOTE, string MONEY_COLLECTION, string MONEY_FEECOD, string MONEY_TOTAL, string EXPECTED_DELIVERY, string PRODUCT_WEIGHT, string ORDER_SERVICE, string token) {
            object[] results = this.Invoke("norrodor_cap_nhat_trang_thai", new object[] {
                        ORDER_NUMBER,
                        REFERENCE,
                        ORDER_STATUSDATE,
                        ORDER_STATUS,
                        STATUS_NAME,
                        LOCALION_CURRENTLY,
                        NOTE,
                        MONEY_COLLECTION,
                        MONEY_FEECOD,
                        MONEY_TOTAL,
                        EXPECTED_DELIVERY,
                        PRODUCT_WEIGHT,
                        ORDER_SERVICE,
                        token});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void norrodor_cap_nhat_trang_thaiAsync(string ORDER_NUMBER, string REFERENCE, string ORDER_STATUSDATE, string ORDER_STATUS, string STATUS_NAME, string LOCALION_CURRENTLY, string NOTE, string MONEY_COLLECTION, string MONEY_FEECOD, string MONEY_TOTAL, string EXPECTED_DELIVERY, string PRODUCT_WEIGHT, string ORDER_SERVICE, string token) {
            this.norrodor_cap_nhat_trang_thaiAsync(ORDER_NUMBER, REFERENCE, ORDER_STATUSDATE, ORDER_STATUS, STATUS_NAME, LOCALION_CURRENTLY, NOTE, MONEY_COLLECTION, MONEY_FEECOD, MONEY_TOTAL, EXPECTED_DELIVERY, PRODUCT_WEIGHT, ORDER_SERVICE, token, null);
        }
        
        /// <remarks/>
        public void norrodor_cap_nhat_trang_thaiAsync(string ORDER_NUMBER, string REFERENCE, string ORDER_STATUSDATE, string ORDER_STATUS, string STATUS_NAME, string LOCALION_CURRENTLY, string NOTE, string MONEY_COLLECTION, string MONEY_FEECOD, string MONEY_TOTAL, string EXPECTED_DELIVERY, string PRODUCT_WEIGHT, string ORDER_SERVICE, string token, object userState) {
            if ((this.norrodor_cap_nhat_trang_thaiOperationCompleted == null)) {
                this.norrodor_cap_nhat_trang_thaiOperationCompleted = new System.Threading.SendOrPostCallback(this.Onnorrodor_cap_nhat_trang_thaiOperationCompleted);
            }
            this.InvokeAsync("norrodor_cap_nhat_trang_thai", new object[] {
                        ORDER_NUMBER,
                        REFERENCE,
                        ORDER_STATUSDATE,
                        ORDER_STATUS,
                        STATUS_NAME,
                        LOCALION_CURRENTLY,
                        NOTE,
                        MONEY_COLLECTION,
                        MONEY_FEECOD,
                        MONEY_TOTAL,
                        EXPECTED_DELIVERY,
                        PRODUCT_WEIGHT,
                        ORDER_SERVICE,
                        token}, this.norrodor_cap_nhat_trang_thaiOperationCompleted, userState);
        }
        
        private void Onnorrodor_cap_nhat_trang_thaiOperationCompleted(object arg) {
            if ((this.norrodor_cap_nhat_trang_thaiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.norrodor_cap_nhat_trang_thaiCompleted(this, new norrodor_cap_nhat_trang_thaiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/norrodor_hook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string norrodor_hook(string json) {
            object[] results = this.Invoke("norrodor_hook", new object[] {
                        json});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void norrodor_hookAsync(string json) {
            this.norrodor_hookAsync(json, null);
        }
        
        /// <remarks/>
        public void norrodor_hookAsync(string json, object userState) {
            if ((this.norrodor_hookOperationCompleted == null)) {
                this.norrodor_hookOperationCompleted = new System.Threading.SendOrPostCallback(this.Onnorrodor_hookOperationCompleted);
            }
            this.InvokeAsync("norrodor_hook", new object[] {
                        json}, this.norrodor_hookOperationCompleted, userState);
        }
        
        private void Onnorrodor_hookOperationCompleted(object arg) {
            if ((this.norrodor_hookCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.norrodor_hookCompleted(this, new norrodor_hookCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/snappy_lo_trinh", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string snappy_lo_trinh(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id) {
            object[] results = this.Invoke("snappy_lo_trinh", new object[] {
                        b_so_bill,
                        b_trang_thai,
                        b_stt,
                        b_ngay_ht,
                        b_buu_cuc,
                        b_so_id});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void snappy_lo_trinhAsync(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id) {
            this.snappy_lo_trinhAsync(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id, null);
        }
        
        /// <remarks/>
        public void snappy_lo_trinhAsync(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id, object userState) {
            if ((this.snappy_lo_trinhOperationCompleted == null)) {
                this.snappy_lo_trinhOperationCompleted = new System.Threading.SendOrPostCallback(this.Onsnappy_lo_trinhOperationCompleted);
            }
            this.InvokeAsync("snappy_lo_trinh", new object[] {
                        b_so_bill,
                        b_trang_thai,
                        b_stt,
                        b_ngay_ht,
                        b_buu_cuc,
                        b_so_id}, this.snappy_lo_trinhOperationCompleted, userState);
        }
        
        private void Onsnappy_lo_trinhOperationCompleted(object arg) {
            if ((this.snappy_lo_trinhCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.snappy_lo_trinhCompleted(this, new snappy_lo_trinhCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/best_lay_token", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string best_lay_token(string b_ma_kh, string b_pas) {
            object[] results = this.Invoke("best_lay_token", new object[] {
                        b_ma_kh,
                        b_pas});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void best_lay_tokenAsync(string b_ma_kh, string b_pas) {
            this.best_lay_tokenAsync(b_ma_kh, b_pas, null);
        }
        
        /// <remarks/>
        public void best_lay_tokenAsync(string b_ma_kh, string b_pas, object userState) {
            if ((this.best_lay_tokenOperationCompleted == null)) {
                this.best_lay_tokenOperationCompleted = new System.Threading.SendOrPostCallback(this.Onbest_lay_tokenOperationCompleted);
            }
            this.InvokeAsync("best_lay_token", new object[] {
                        b_ma_kh,
                        b_pas}, this.best_lay_tokenOperationCompleted, userState);
        }
        
        private void Onbest_lay_tokenOperationCompleted(object arg) {
            if ((this.best_lay_tokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.best_lay_tokenCompleted(this, new best_lay_tokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ghsv_lay_token", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ghsv_lay_token(string b_ma_kh, string b_pas) {
            object[] results = this.Invoke("ghsv_lay_token", new object[] {
                        b_ma_kh,
                        b_pas});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ghsv_lay_tokenAsync(string b_ma_kh, string b_pas) {
            this.ghsv_lay_tokenAsync(b_ma_kh, b_pas, null);
        }
        
        /// <remarks/>
        public void ghsv_lay_tokenAsync(string b_ma_kh, string b_pas, object userState) {
            if ((this.ghsv_lay_tokenOperationCompleted == null)) {
                this.ghsv_lay_tokenOperationCompleted = new System.Threading.SendOrPostCallback(this.Onghsv_lay_tokenOperationCompleted);
            }
            this.InvokeAsync("ghsv_lay_token", new object[] {
                        b_ma_kh,
                        b_pas}, this.ghsv_lay_tokenOperationCompleted, userState);
        }
        
        private void Onghsv_lay_tokenOperationCompleted(object arg) {
            if ((this.ghsv_lay_tokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ghsv_lay_tokenCompleted(this, new ghsv_lay_tokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/usg_lay_token", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string usg_lay_token(string b_ma_kh, string b_pas) {
            object[] results = this.Invoke("usg_lay_token", new object[] {
                        b_ma_kh,
                        b_pas});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void usg_lay_tokenAsync(string b_ma_kh, string b_pas) {
            this.usg_lay_tokenAsync(b_ma_kh, b_pas, null);
        }
        
        /// <remarks/>
        public void usg_lay_tokenAsync(string b_ma_kh, string b_pas, object userState) {
            if ((this.usg_lay_tokenOperationCompleted == null)) {
                this.usg_lay_tokenOperationCompleted = new System.Threading.SendOrPostCallback(this.Onusg_lay_tokenOperationCompleted);
            }
            this.InvokeAsync("usg_lay_token", new object[] {
                        b_ma_kh,
                        b_pas}, this.usg_lay_tokenOperationCompleted, userState);
        }
        
        private void Onusg_lay_tokenOperationCompleted(object arg) {
            if ((this.usg_lay_tokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.usg_lay_tokenCompleted(this, new usg_lay_tokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/njv_lay_token", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string njv_lay_token(string b_ma_kh, string b_pas) {
            object[] results = this.Invoke("njv_lay_token", new object[] {
                        b_ma_kh,
                        b_pas});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void njv_lay_tokenAsync(string b_ma_kh, string b_pas) {
            this.njv_lay_tokenAsync(b_ma_kh, b_pas, null);
        }
        
        /// <remarks/>
        public void njv_lay_tokenAsync(string b_ma_kh, string b_pas, object userState) {
            if ((this.njv_lay_tokenOperationCompleted == null)) {
                this.njv_lay_tokenOperationCompleted = new System.Threading.SendOrPostCallback(this.Onnjv_lay_tokenOperationCompleted);
            }
            this.InvokeAsync("njv_lay_token", new object[] {
                        b_ma_kh,
                        b_pas}, this.njv_lay_tokenOperationCompleted, userState);
        }
        
        private void Onnjv_lay_tokenOperationCompleted(object arg) {
            if ((this.njv_lay_tokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.njv_lay_tokenCompleted(this, new njv_lay_tokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/lay_token_247", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string lay_token_247(string b_ma_kh, string b_pas) {
            object[] results = this.Invoke("lay_token_247", new object[] {
                        b_ma_kh,
                        b_pas});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void lay_token_247Async(string b_ma_kh, string b_pas) {
            this.lay_token_247Async(b_ma_kh, b_pas, null);
        }
        
        /// <remarks/>
        public void lay_token_247Async(string b_ma_kh, string b_pas, object userState) {
            if ((this.lay_token_247OperationCompleted == null)) {
                this.lay_token_247OperationCompleted = new System.Threading.SendOrPostCallback(this.Onlay_token_247OperationCompleted);
            }
            this.InvokeAsync("lay_token_247", new object[] {
                        b_ma_kh,
                        b_pas}, this.lay_token_247OperationCompleted, userState);
        }
        
        private void Onlay_token_247OperationCompleted(object arg) {
            if ((this.lay_token_247Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.lay_token_247Completed(this, new lay_token_247CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/lay_token_newpost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string lay_token_newpost(string b_ma_kh, string b_pas) {
            object[] results = this.Invoke("lay_token_newpost", new object[] {
                        b_ma_kh,
                        b_pas});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void lay_token_newpostAsync(string b_ma_kh, string b_pas) {
            this.lay_token_newpostAsync(b_ma_kh, b_pas, null);
        }
        
        /// <remarks/>
        public void lay_token_newpostAsync(string b_ma_kh, string b_pas, object userState) {
            if ((this.lay_token_newpostOperationCompleted == null)) {
                this.lay_token_newpostOperationCompleted = new System.Threading.SendOrPostCallback(this.Onlay_token_newpostOperationCompleted);
            }
            this.InvokeAsync("lay_token_newpost", new object[] {
                        b_ma_kh,
                        b_pas}, this.lay_token_newpostOperationCompleted, userState);
        }
        
        private void Onlay_token_newpostOperationCompleted(object arg) {
            if ((this.lay_token_newpostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.lay_token_newpostCompleted(this, new lay_token_newpostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/best_tao_don", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string best_tao_don(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_JourneyType, string b_ServiceId, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_SourcePhone, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_product_price, string b_pickup_type) {
            object[] results = this.Invoke("best_tao_don", new object[] {
                        b_token,
                        b_Code,
                        b_ProductName,
                        b_CollectAmount,
                        b_JourneyType,
                        b_ServiceId,
                        b_Weight,
                        b_Width,
                        b_Height,
                        b_Length,
                        b_SourceCity,
                        b_SourceDistrict,
                        b_SourceWard,
                        b_SourceAddress,
                        b_SourceName,
                        b_SourcePhone,
                        b_DestCity,
                        b_DestDistrict,
                        b_DestWard,
                        b_DestAddress,
                        b_DestName,
                        b_DestPhoneNumber,
                        b_product_price,
                        b_pickup_type});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void best_tao_donAsync(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_JourneyType, string b_ServiceId, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_SourcePhone, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_product_price, string b_pickup_type) {
            this.best_tao_donAsync(b_token, b_Code, b_ProductName, b_CollectAmount, b_JourneyType, b_ServiceId, b_Weight, b_Width, b_Height, b_Length, b_SourceCity, b_SourceDistrict, b_SourceWard, b_SourceAddress, b_SourceName, b_SourcePhone, b_DestCity, b_DestDistrict, b_DestWard, b_DestAddress, b_DestName, b_DestPhoneNumber, b_product_price, b_pickup_type, null);
        }
        
        /// <remarks/>
        public void best_tao_donAsync(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_JourneyType, string b_ServiceId, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_SourcePhone, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_product_price, string b_pickup_type, object userState) {
            if ((this.best_tao_donOperationCompleted == null)) {
                this.best_tao_donOperationCompleted = new System.Threading.SendOrPostCallback(this.Onbest_tao_donOperationCompleted);
            }
            this.InvokeAsync("best_tao_don", new object[] {
                        b_token,
                        b_Code,
                        b_ProductName,
                        b_CollectAmount,
                        b_JourneyType,
                        b_ServiceId,
                        b_Weight,
                        b_Width,
                        b_Height,
                        b_Length,
                        b_SourceCity,
                        b_SourceDistrict,
                        b_SourceWard,
                        b_SourceAddress,
                        b_SourceName,
                        b_SourcePhone,
                        b_DestCity,
                        b_DestDistrict,
                        b_DestWard,
                        b_DestAddress,
                        b_DestName,
                        b_DestPhoneNumber,
                        b_product_price,
                        b_pickup_type}, this.best_tao_donOperationCompleted, userState);
        }
        
        private void Onbest_tao_donOperationCompleted(object arg) {
            if ((this.best_tao_donCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.best_tao_donCompleted(this, new best_tao_donCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/odoo_gach_no", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string odoo_gach_no(string b_token, string b_message) {
            object[] results = this.Invoke("odoo_gach_no", new object[] {
                        b_token,
                        b_message});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void odoo_gach_noAsync(string b_token, string b_message) {
            this.odoo_gach_noAsync(b_token, b_message, null);
        }
        
        /// <remarks/>
        public void odoo_gach_noAsync(string b_token, string b_message, object userState) {
            if ((this.odoo_gach_noOperationCompleted == null)) {
                this.odoo_gach_noOperationCompleted = new System.Threading.SendOrPostCallback(this.Onodoo_gach_noOperationCompleted);
            }
            this.InvokeAsync("odoo_gach_no", new object[] {
                        b_token,
                        b_message}, this.odoo_gach_noOperationCompleted, userState);
        }
        
        private void Onodoo_gach_noOperationCompleted(object arg) {
            if ((this.odoo_gach_noCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.odoo_gach_noCompleted(this, new odoo_gach_noCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/best_tao_don_01", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string best_tao_don_01(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_JourneyType, string b_ServiceId, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_SourcePhone, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_product_price, string b_pickup_type, string b_note) {
            object[] results = this.Invoke("best_tao_don_01", new object[] {
                        b_token,
                        b_Code,
                        b_ProductName,
                        b_CollectAmount,
                        b_JourneyType,
                        b_ServiceId,
                        b_Weight,
                        b_Width,
                        b_Height,
                        b_Length,
                        b_SourceCity,
                        b_SourceDistrict,
                        b_SourceWard,
                        b_SourceAddress,
                        b_SourceName,
                        b_SourcePhone,
                        b_DestCity,
                        b_DestDistrict,
                        b_DestWard,
                        b_DestAddress,
                        b_DestName,
                        b_DestPhoneNumber,
                        b_product_price,
                        b_pickup_type,
                        b_note});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void best_tao_don_01Async(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_JourneyType, string b_ServiceId, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_SourcePhone, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_product_price, string b_pickup_type, string b_note) {
            this.best_tao_don_01Async(b_token, b_Code, b_ProductName, b_CollectAmount, b_JourneyType, b_ServiceId, b_Weight, b_Width, b_Height, b_Length, b_SourceCity, b_SourceDistrict, b_SourceWard, b_SourceAddress, b_SourceName, b_SourcePhone, b_DestCity, b_DestDistrict, b_DestWard, b_DestAddress, b_DestName, b_DestPhoneNumber, b_product_price, b_pickup_type, b_note, null);
        }
        
        /// <remarks/>
        public void best_tao_don_01Async(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_JourneyType, string b_ServiceId, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_SourcePhone, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_product_price, string b_pickup_type, string b_note, object userState) {
            if ((this.best_tao_don_01OperationCompleted == null)) {
                this.best_tao_don_01OperationCompleted = new System.Threading.SendOrPostCallback(this.Onbest_tao_don_01OperationCompleted);
            }
            this.InvokeAsync("best_tao_don_01", new object[] {
                        b_token,
                        b_Code,
                        b_ProductName,
                        b_CollectAmount,
                        b_JourneyType,
                        b_ServiceId,
                        b_Weight,
                        b_Width,
                        b_Height,
                        b_Length,
                        b_SourceCity,
                        b_SourceDistrict,
                        b_SourceWard,
                        b_SourceAddress,
                        b_SourceName,
                        b_SourcePhone,
                        b_DestCity,
                        b_DestDistrict,
                        b_DestWard,
                        b_DestAddress,
                        b_DestName,
                        b_DestPhoneNumber,
                        b_product_price,
                        b_pickup_type,
                        b_note}, this.best_tao_don_01OperationCompleted, userState);
        }
        
        private void Onbest_tao_don_01OperationCompleted(object arg) {
            if ((this.best_tao_don_01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.best_tao_don_01Completed(this, new best_tao_don_01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ghsv_tao_don", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ghsv_tao_don(string b_token, string b_shop_id, string b_Product, string b_Weight, string b_Price, string b_Client_Code, string b_to_province, string b_to_district, string b_to_ward, string b_to_address, string b_to_name, string b_to_phone, string b_Value, string b_note) {
            object[] results = this.Invoke("ghsv_tao_don", new object[] {
                        b_token,
                        b_shop_id,
                        b_Product,
                        b_Weight,
                        b_Price,
                        b_Client_Code,
                        b_to_province,
                        b_to_district,
                        b_to_ward,
                        b_to_address,
                        b_to_name,
                        b_to_phone,
                        b_Value,
                        b_note});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ghsv_tao_donAsync(string b_token, string b_shop_id, string b_Product, string b_Weight, string b_Price, string b_Client_Code, string b_to_province, string b_to_district, string b_to_ward, string b_to_address, string b_to_name, string b_to_phone, string b_Value, string b_note) {
            this.ghsv_tao_donAsync(b_token, b_shop_id, b_Product, b_Weight, b_Price, b_Client_Code, b_to_province, b_to_district, b_to_ward, b_to_address, b_to_name, b_to_phone, b_Value, b_note, null);
        }
        
        /// <remarks/>
        public void ghsv_tao_donAsync(string b_token, string b_shop_id, string b_Product, string b_Weight, string b_Price, string b_Client_Code, string b_to_province, string b_to_district, string b_to_ward, string b_to_address, string b_to_name, string b_to_phone, string b_Value, string b_note, object userState) {
            if ((this.ghsv_tao_donOperationCompleted == null)) {
                this.ghsv_tao_donOperationCompleted = new System.Threading.SendOrPostCallback(this.Onghsv_tao_donOperationCompleted);
            }
            this.InvokeAsync("ghsv_tao_don", new object[] {
                        b_token,
                        b_shop_id,
                        b_Product,
                        b_Weight,
                        b_Price,
                        b_Client_Code,
                        b_to_province,
                        b_to_district,
                        b_to_ward,
                        b_to_address,
                        b_to_name,
                        b_to_phone,
                        b_Value,
                        b_note}, this.ghsv_tao_donOperationCompleted, userState);
        }
        
        private void Onghsv_tao_donOperationCompleted(object arg) {
            if ((this.ghsv_tao_donCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ghsv_tao_donCompleted(this, new ghsv_tao_donCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/vnpost_tao_don", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string vnpost_tao_don(string b_token, string b_customerCode, string b_contractCode, string b_sender_name, string b_sender_phone, string b_sender_address, string b_sender_province_code, string b_sender_province_name, string b_sender_district_code, string b_sender_district_name, string b_sender_commune_code, string b_sender_commune_name, string b_receiver_name, string b_receiver_address, string b_receiver_province_code, string b_receiver_province_name, string b_receiver_district_code, string b_receiver_district_name, string b_receiver_commune_code, string b_receiver_commune_name, string b_receiver_phone, string b_content_note, string b_weight, string b_send_type, string b_cod, string b_kgia, string b_so_bill, string b_chi_dan) {
            object[] results = this.Invoke("vnpost_tao_don", new object[] {
                        b_token,
                        b_customerCode,
                        b_contractCode,
                        b_sender_name,
                        b_sender_phone,
                        b_sender_address,
                        b_sender_province_code,
                        b_sender_province_name,
                        b_sender_district_code,
                        b_sender_district_name,
                        b_sender_commune_code,
                        b_sender_commune_name,
                        b_receiver_name,
                        b_receiver_address,
                        b_receiver_province_code,
                        b_receiver_province_name,
                        b_receiver_district_code,
                        b_receiver_district_name,
                        b_receiver_commune_code,
                        b_receiver_commune_name,
                        b_receiver_phone,
                        b_content_note,
                        b_weight,
                        b_send_type,
                        b_cod,
                        b_kgia,
                        b_so_bill,
                        b_chi_dan});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void vnpost_tao_donAsync(string b_token, string b_customerCode, string b_contractCode, string b_sender_name, string b_sender_phone, string b_sender_address, string b_sender_province_code, string b_sender_province_name, string b_sender_district_code, string b_sender_district_name, string b_sender_commune_code, string b_sender_commune_name, string b_receiver_name, string b_receiver_address, string b_receiver_province_code, string b_receiver_province_name, string b_receiver_district_code, string b_receiver_district_name, string b_receiver_commune_code, string b_receiver_commune_name, string b_receiver_phone, string b_content_note, string b_weight, string b_send_type, string b_cod, string b_kgia, string b_so_bill, string b_chi_dan) {
            this.vnpost_tao_donAsync(b_token, b_customerCode, b_contractCode, b_sender_name, b_sender_phone, b_sender_address, b_sender_province_code, b_sender_province_name, b_sender_district_code, b_sender_district_name, b_sender_commune_code, b_sender_commune_name, b_receiver_name, b_receiver_address, b_receiver_province_code, b_receiver_province_name, b_receiver_district_code, b_receiver_district_name, b_receiver_commune_code, b_receiver_commune_name, b_receiver_phone, b_content_note, b_weight, b_send_type, b_cod, b_kgia, b_so_bill, b_chi_dan, null);
        }
        
        /// <remarks/>
        public void vnpost_tao_donAsync(string b_token, string b_customerCode, string b_contractCode, string b_sender_name, string b_sender_phone, string b_sender_address, string b_sender_province_code, string b_sender_province_name, string b_sender_district_code, string b_sender_district_name, string b_sender_commune_code, string b_sender_commune_name, string b_receiver_name, string b_receiver_address, string b_receiver_province_code, string b_receiver_province_name, string b_receiver_district_code, string b_receiver_district_name, string b_receiver_commune_code, string b_receiver_commune_name, string b_receiver_phone, string b_content_note, string b_weight, string b_send_type, string b_cod, string b_kgia, string b_so_bill, string b_chi_dan, object userState) {
            if ((this.vnpost_tao_donOperationCompleted == null)) {
                this.vnpost_tao_donOperationCompleted = new System.Threading.SendOrPostCallback(this.Onvnpost_tao_donOperationCompleted);
            }
            this.InvokeAsync("vnpost_tao_don", new object[] {
                        b_token,
                        b_customerCode,
                        b_contractCode,
                        b_sender_name,
                        b_sender_phone,
                        b_sender_address,
                        b_sender_province_code,
                        b_sender_province_name,
                        b_sender_district_code,
                        b_sender_district_name,
                        b_sender_commune_code,
                        b_sender_commune_name,
                        b_receiver_name,
                        b_receiver_address,
                        b_receiver_province_code,
                        b_receiver_province_name,
                        b_receiver_district_code,
                        b_receiver_district_name,
                        b_receiver_commune_code,
                        b_receiver_commune_name,
                        b_receiver_phone,
                        b_content_note,
                        b_weight,
                        b_send_type,
                        b_cod,
                        b_kgia,
                        b_so_bill,
                        b_chi_dan}, this.vnpost_tao_donOperationCompleted, userState);
        }
        
        private void Onvnpost_tao_donOperationCompleted(object arg) {
            if ((this.vnpost_tao_donCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vnpost_tao_donCompleted(this, new vnpost_tao_donCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/vnpost_sua_don", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string vnpost_sua_don(string b_token, string b_receiver_province_name, string b_receiver_district_name, string b_receiver_phone, string b_cod, string b_so_bill) {
            object[] results = this.Invoke("vnpost_sua_don", new object[] {
                        b_token,
                        b_receiver_province_name,
                        b_receiver_district_name,
                        b_receiver_phone,
                        b_cod,
                        b_so_bill});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void vnpost_sua_donAsync(string b_token, string b_receiver_province_name, string b_receiver_district_name, string b_receiver_phone, string b_cod, string b_so_bill) {
            this.vnpost_sua_donAsync(b_token, b_receiver_province_name, b_receiver_district_name, b_receiver_phone, b_cod, b_so_bill, null);
        }
        
        /// <remarks/>
        public void vnpost_sua_donAsync(string b_token, string b_receiver_province_name, string b_receiver_district_name, string b_receiver_phone, string b_cod, string b_so_bill, object userState) {
            if ((this.vnpost_sua_donOperationCompleted == null)) {
                this.vnpost_sua_donOperationCompleted = new System.Threading.SendOrPostCallback(this.Onvnpost_sua_donOperationCompleted);
            }
            this.InvokeAsync("vnpost_sua_don", new object[] {
                        b_token,
                        b_receiver_province_name,
                        b_receiver_district_name,
                        b_receiver_phone,
                        b_cod,
                        b_so_bill}, this.vnpost_sua_donOperationCompleted, userState);
        }
        
        private void Onvnpost_sua_donOperationCompleted(object arg) {
            if ((this.vnpost_sua_donCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vnpost_sua_donCompleted(this, new vnpost_sua_donCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ghsv_info", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ghsv_info(string b_token, string b_Client_Code) {
            object[] results = this.Invoke("ghsv_info", new object[] {
                        b_token,
                        b_Client_Code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ghsv_infoAsync(string b_token, string b_Client_Code) {
            this.ghsv_infoAsync(b_token, b_Client_Code, null);
        }
        
        /// <remarks/>
        public void ghsv_infoAsync(string b_token, string b_Client_Code, object userState) {
            if ((this.ghsv_infoOperationCompleted == null)) {
                this.ghsv_infoOperationCompleted = new System.Threading.SendOrPostCallback(this.Onghsv_infoOperationCompleted);
            }
            this.InvokeAsync("ghsv_info", new object[] {
                        b_token,
                        b_Client_Code}, this.ghsv_infoOperationCompleted, userState);
        }
        
        private void Onghsv_infoOperationCompleted(object arg) {
            if ((this.ghsv_infoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ghsv_infoCompleted(this, new ghsv_infoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/vnpost_info", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string vnpost_info(string b_ma_kh, string b_Client_Code) {
            object[] results = this.Invoke("vnpost_info", new object[] {
                        b_ma_kh,
                        b_Client_Code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void vnpost_infoAsync(string b_ma_kh, string b_Client_Code) {
            this.vnpost_infoAsync(b_ma_kh, b_Client_Code, null);
        }
        
        /// <remarks/>
        public void vnpost_infoAsync(string b_ma_kh, string b_Client_Code, object userState) {
            if ((this.vnpost_infoOperationCompleted == null)) {
                this.vnpost_infoOperationCompleted = new System.Threading.SendOrPostCallback(this.Onvnpost_infoOperationCompleted);
            }
            this.InvokeAsync("vnpost_info", new object[] {
                        b_ma_kh,
                        b_Client_Code}, this.vnpost_infoOperationCompleted, userState);
        }
        
        private void Onvnpost_infoOperationCompleted(object arg) {
            if ((this.vnpost_infoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vnpost_infoCompleted(this, new vnpost_infoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/best_huy_bill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string best_huy_bill(string b_token, string b_Code) {
            object[] results = this.Invoke("best_huy_bill", new object[] {
                        b_token,
                        b_Code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void best_huy_billAsync(string b_token, string b_Code) {
            this.best_huy_billAsync(b_token, b_Code, null);
        }
        
        /// <remarks/>
        public void best_huy_billAsync(string b_token, string b_Code, object userState) {
            if ((this.best_huy_billOperationCompleted == null)) {
                this.best_huy_billOperationCompleted = new System.Threading.SendOrPostCallback(this.Onbest_huy_billOperationCompleted);
            }
            this.InvokeAsync("best_huy_bill", new object[] {
                        b_token,
                        b_Code}, this.best_huy_billOperationCompleted, userState);
        }
        
        private void Onbest_huy_billOperationCompleted(object arg) {
            if ((this.best_huy_billCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.best_huy_billCompleted(this, new best_huy_billCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/best_sua_bill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string best_sua_bill(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_ProductPrice, string b_Weight) {
            object[] results = this.Invoke("best_sua_bill", new object[] {
                        b_token,
                        b_Code,
                        b_ProductName,
                        b_CollectAmount,
                        b_ProductPrice,
                        b_Weight});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void best_sua_billAsync(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_ProductPrice, string b_Weight) {
            this.best_sua_billAsync(b_token, b_Code, b_ProductName, b_CollectAmount, b_ProductPrice, b_Weight, null);
        }
        
        /// <remarks/>
        public void best_sua_billAsync(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_ProductPrice, string b_Weight, object userState) {
            if ((this.best_sua_billOperationCompleted == null)) {
                this.best_sua_billOperationCompleted = new System.Threading.SendOrPostCallback(this.Onbest_sua_billOperationCompleted);
            }
            this.InvokeAsync("best_sua_bill", new object[] {
                        b_token,
                        b_Code,
                        b_ProductName,
                        b_CollectAmount,
                        b_ProductPrice,
                        b_Weight}, this.best_sua_billOperationCompleted, userState);
        }
        
        private void Onbest_sua_billOperationCompleted(object arg) {
            if ((this.best_sua_billCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.best_sua_billCompleted(this, new best_sua_billCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/best_sua_dc", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string best_sua_dc(string b_token, string b_Code, string b_AddressTypeId, string b_Address, string b_CityName, string b_DistrictName, string b_WardName, string b_ContactName, string b_PhoneNumber1) {
            object[] results = this.Invoke("best_sua_dc", new object[] {
                        b_token,
                        b_Code,
                        b_AddressTypeId,
                        b_Address,
                        b_CityName,
                        b_DistrictName,
                        b_WardName,
                        b_ContactName,
                        b_PhoneNumber1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void best_sua_dcAsync(string b_token, string b_Code, string b_AddressTypeId, string b_Address, string b_CityName, string b_DistrictName, string b_WardName, string b_ContactName, string b_PhoneNumber1) {
            this.best_sua_dcAsync(b_token, b_Code, b_AddressTypeId, b_Address, b_CityName, b_DistrictName, b_WardName, b_ContactName, b_PhoneNumber1, null);
        }
        
        /// <remarks/>
        public void best_sua_dcAsync(string b_token, string b_Code, string b_AddressTypeId, string b_Address, string b_CityName, string b_DistrictName, string b_WardName, string b_ContactName, string b_PhoneNumber1, object userState) {
            if ((this.best_sua_dcOperationCompleted == null)) {
                this.best_sua_dcOperationCompleted = new System.Threading.SendOrPostCallback(this.Onbest_sua_dcOperationCompleted);
            }
            this.InvokeAsync("best_sua_dc", new object[] {
                        b_token,
                        b_Code,
                        b_AddressTypeId,
                        b_Address,
                        b_CityName,
                        b_DistrictName,
                        b_WardName,
                        b_ContactName,
                        b_PhoneNumber1}, this.best_sua_dcOperationCompleted, userState);
        }
        
        private void Onbest_sua_dcOperationCompleted(object arg) {
            if ((this.best_sua_dcCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.best_sua_dcCompleted(this, new best_sua_dcCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/njv_tao_don", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string njv_tao_don(string b_token, string b_so_hieu, string b_ProductName, string b_SourcePhoneNumber, string b_SourceEmail, string b_PickDate, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_description, string b_quantity, string b_cod) {
            object[] results = this.Invoke("njv_tao_don", new object[] {
                        b_token,
                        b_so_hieu,
                        b_ProductName,
                        b_SourcePhoneNumber,
                        b_SourceEmail,
                        b_PickDate,
                        b_Weight,
                        b_Width,
                        b_Height,
                        b_Length,
                        b_SourceCity,
                        b_SourceDistrict,
                        b_SourceWard,
                        b_SourceAddress,
                        b_SourceName,
                        b_DestCity,
                        b_DestDistrict,
                        b_DestWard,
                        b_DestAddress,
                        b_DestName,
                        b_DestPhoneNumber,
                        b_description,
                        b_quantity,
                        b_cod});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void njv_tao_donAsync(string b_token, string b_so_hieu, string b_ProductName, string b_SourcePhoneNumber, string b_SourceEmail, string b_PickDate, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_description, string b_quantity, string b_cod) {
            this.njv_tao_donAsync(b_token, b_so_hieu, b_ProductName, b_SourcePhoneNumber, b_SourceEmail, b_PickDate, b_Weight, b_Width, b_Height, b_Length, b_SourceCity, b_SourceDistrict, b_SourceWard, b_SourceAddress, b_SourceName, b_DestCity, b_DestDistrict, b_DestWard, b_DestAddress, b_DestName, b_DestPhoneNumber, b_description, b_quantity, b_cod, null);
        }
        
        /// <remarks/>
        public void njv_tao_donAsync(string b_token, string b_so_hieu, string b_ProductName, string b_SourcePhoneNumber, string b_SourceEmail, string b_PickDate, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_description, string b_quantity, string b_cod, object userState) {
            if ((this.njv_tao_donOperationCompleted == null)) {
                this.njv_tao_donOperationCompleted = new System.Threading.SendOrPostCallback(this.Onnjv_tao_donOperationCompleted);
            }
            this.InvokeAsync("njv_tao_don", new object[] {
                        b_token,
                        b_so_hieu,
                        b_ProductName,
                        b_SourcePhoneNumber,
                        b_SourceEmail,
                        b_PickDate,
                        b_Weight,
                        b_Width,
                        b_Height,
                        b_Length,
                        b_SourceCity,
                        b_SourceDistrict,
                        b_SourceWard,
                        b_SourceAddress,
                        b_SourceName,
                        b_DestCity,
                        b_DestDistrict,
                        b_DestWard,
                        b_DestAddress,
                        b_DestName,
                        b_DestPhoneNumber,
                        b_description,
                        b_quantity,
                        b_cod}, this.njv_tao_donOperationCompleted, userState);
        }
        
        private void Onnjv_tao_donOperationCompleted(object arg) {
            if ((this.njv_tao_donCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.njv_tao_donCompleted(this, new njv_tao_donCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/jvt_tao_don", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string jvt_tao_don(string b_token, string b_eccompanyid, string b_customerid, string b_txlogisticid, string b_servicetype, string b_sender_name, string b_sender_phone, string b_sender_mobile, string b_sender_prov, string b_sender_city, string b_sender_area, string b_sender_address, string b_receiver_name, string b_receiver_phone, string b_receiver_mobile, string b_receiver_prov, string b_receiver_city, string b_receiver_area, string b_receiver_address, string b_createordertime, string b_sendstarttime, string b_sendendtime, string b_itemsvalue, string b_goodsvalue, string b_weight, string b_remark, string b_item) {
            object[] results = this.Invoke("jvt_tao_don", new object[] {
                        b_token,
                        b_eccompanyid,
                        b_customerid,
                        b_txlogisticid,
                        b_servicetype,
                        b_sender_name,
                        b_sender_phone,
                        b_sender_mobile,
                        b_sender_prov,
                        b_sender_city,
                        b_sender_area,
                        b_sender_address,
                        b_receiver_name,
                        b_receiver_phone,
                        b_receiver_mobile,
                        b_receiver_prov,
                        b_receiver_city,
                        b_receiver_area,
                        b_receiver_address,
                        b_createordertime,
                        b_sendstarttime,
                        b_sendendtime,
                        b_itemsvalue,
                        b_goodsvalue,
                        b_weight,
                        b_remark,
                        b_item});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void jvt_tao_donAsync(string b_token, string b_eccompanyid, string b_customerid, string b_txlogisticid, string b_servicetype, string b_sender_name, string b_sender_phone, string b_sender_mobile, string b_sender_prov, string b_sender_city, string b_sender_area, string b_sender_address, string b_receiver_name, string b_receiver_phone, string b_receiver_mobile, string b_receiver_prov, string b_receiver_city, string b_receiver_area, string b_receiver_address, string b_createordertime, string b_sendstarttime, string b_sendendtime, string b_itemsvalue, string b_goodsvalue, string b_weight, string b_remark, string b_item) {
            this.jvt_tao_donAsync(b_token, b_eccompanyid, b_customerid, b_txlogisticid, b_servicetype, b_sender_name, b_sender_phone, b_sender_mobile, b_sender_prov, b_sender_city, b_sender_area, b_sender_address, b_receiver_name, b_receiver_phone, b_receiver_mobile, b_receiver_prov, b_receiver_city, b_receiver_area, b_receiver_address, b_createordertime, b_sendstarttime, b_sendendtime, b_itemsvalue, b_goodsvalue, b_weight, b_remark, b_item, null);
        }
        
        /// <remarks/>
        public void jvt_tao_donAsync(string b_token, string b_eccompanyid, string b_customerid, string b_txlogisticid, string b_servicetype, string b_sender_name, string b_sender_phone, string b_sender_mobile, string b_sender_prov, string b_sender_city, string b_sender_area, string b_sender_address, string b_receiver_name, string b_receiver_phone, string b_receiver_mobile, string b_receiver_prov, string b_receiver_city, string b_receiver_area, string b_receiver_address, string b_createordertime, string b_sendstarttime, string b_sendendtime, string b_itemsvalue, string b_goodsvalue, string b_weight, string b_remark, string b_item, object userState) {
            if ((this.jvt_tao_donOperationCompleted == null)) {
                this.jvt_tao_donOperationCompleted = new System.Threading.SendOrPostCallback(this.Onjvt_tao_donOperationCompleted);
            }
            this.InvokeAsync("jvt_tao_don", new object[] {
                        b_token,
                        b_eccompanyid,
                        b_customerid,
                        b_txlogisticid,
                        b_servicetype,
                        b_sender_name,
                        b_sender_phone,
                        b_sender_mobile,
                        b_sender_prov,
                        b_sender_city,
                        b_sender_area,
                        b_sender_address,
                        b_receiver_name,
                        b_receiver_phone,
                        b_receiver_mobile,
                        b_receiver_prov,
                        b_receiver_city,
                        b_receiver_area,
                        b_receiver_address,
                        b_createordertime,
                        b_sendstarttime,
                        b_sendendtime,
                        b_itemsvalue,
                        b_goodsvalue,
                        b_weight,
                        b_remark,
                        b_item}, this.jvt_tao_donOperationCompleted, userState);
        }
        
        private void Onjvt_tao_donOperationCompleted(object arg) {
            if ((this.jvt_tao_donCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.jvt_tao_donCompleted(this, new jvt_tao_donCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/jvt_huy_don", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string jvt_huy_don(string b_token, string b_eccompanyid, string b_customerid, string b_logisticproviderid, string b_txlogisticid) {
            object[] results = this.Invoke("jvt_huy_don", new object[] {
                        b_token,
                        b_eccompanyid,
                        b_customerid,
                        b_logisticproviderid,
                        b_txlogisticid});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void jvt_huy_donAsync(string b_token, string b_eccompanyid, string b_customerid, string b_logisticproviderid, string b_txlogisticid) {
            this.jvt_huy_donAsync(b_token, b_eccompanyid, b_customerid, b_logisticproviderid, b_txlogisticid, null);
        }
        
        /// <remarks/>
        public void jvt_huy_donAsync(string b_token, string b_eccompanyid, string b_customerid, string b_logisticproviderid, string b_txlogisticid, object userState) {
            if ((this.jvt_huy_donOperationCompleted == null)) {
                this.jvt_huy_donOperationCompleted = new System.Threading.SendOrPostCallback(this.Onjvt_huy_donOperationCompleted);
            }
            this.InvokeAsync("jvt_huy_don", new object[] {
                        b_token,
                        b_eccompanyid,
                        b_customerid,
                        b_logisticproviderid,
                        b_txlogisticid}, this.jvt_huy_donOperationCompleted, userState);
        }
        
        private void Onjvt_huy_donOperationCompleted(object arg) {
            if ((this.jvt_huy_donCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.jvt_huy_donCompleted(this, new jvt_huy_donCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/hbb_tao_don", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string hbb_tao_don(string b_clientId, string b_token, string b_ClientHubID, string b_SenderPhone, string b_ReceiverPhone, string b_ReceiverName, string b_ReceiverAddress, string b_ReceiverProvinceName, string b_ReceiverDistrictName, string b_ReceiverWardName, string b_FRPhone, string b_FRProvinceName, string b_FRDistrictName, string b_FRWardName, string b_FRDetailAddress, string b_FRFullAddress, double b_RealWeight, string b_Length, string b_Width, string b_Height, string b_Quantity, string b_Note, string b_ServiceTypeID, string b_MailerType, string b_CODAmount, string b_ExternalCode, string b_InformFee, string b_gtgt) {
            object[] results = this.Invoke("hbb_tao_don", new object[] {
                        b_clientId,
                        b_token,
                        b_ClientHubID,
                        b_SenderPhone,
                        b_ReceiverPhone,
                        b_ReceiverName,
                        b_ReceiverAddress,
                        b_ReceiverProvinceName,
                        b_ReceiverDistrictName,
                        b_ReceiverWardName,
                        b_FRPhone,
                        b_FRProvinceName,
                        b_FRDistrictName,
                        b_FRWardName,
                        b_FRDetailAddress,
                        b_FRFullAddress,
                        b_RealWeight,
                        b_Length,
                        b_Width,
                        b_Height,
                        b_Quantity,
                        b_Note,
                        b_ServiceTypeID,
                        b_MailerType,
                        b_CODAmount,
                        b_ExternalCode,
                        b_InformFee,
                        b_gtgt});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void hbb_tao_donAsync(string b_clientId, string b_token, string b_ClientHubID, string b_SenderPhone, string b_ReceiverPhone, string b_ReceiverName, string b_ReceiverAddress, string b_ReceiverProvinceName, string b_ReceiverDistrictName, string b_ReceiverWardName, string b_FRPhone, string b_FRProvinceName, string b_FRDistrictName, string b_FRWardName, string b_FRDetailAddress, string b_FRFullAddress, double b_RealWeight, string b_Length, string b_Width, string b_Height, string b_Quantity, string b_Note, string b_ServiceTypeID, string b_MailerType, string b_CODAmount, string b_ExternalCode, string b_InformFee, string b_gtgt) {
            this.hbb_tao_donAsync(b_clientId, b_token, b_ClientHubID, b_SenderPhone, b_ReceiverPhone, b_ReceiverName, b_ReceiverAddress, b_ReceiverProvinceName, b_ReceiverDistrictName, b_ReceiverWardName, b_FRPhone, b_FRProvinceName, b_FRDistrictName, b_FRWardName, b_FRDetailAddress, b_FRFullAddress, b_RealWeight, b_Length, b_Width, b_Height, b_Quantity, b_Note, b_ServiceTypeID, b_MailerType, b_CODAmount, b_ExternalCode, b_InformFee, b_gtgt, null);
        }
        
        /// <remarks/>
        public void hbb_tao_donAsync(string b_clientId, string b_token, string b_ClientHubID, string b_SenderPhone, string b_ReceiverPhone, string b_ReceiverName, string b_ReceiverAddress, string b_ReceiverProvinceName, string b_ReceiverDistrictName, string b_ReceiverWardName, string b_FRPhone, string b_FRProvinceName, string b_FRDistrictName, string b_FRWardName, string b_FRDetailAddress, string b_FRFullAddress, double b_RealWeight, string b_Length, string b_Width, string b_Height, string b_Quantity, string b_Note, string b_ServiceTypeID, string b_MailerType, string b_CODAmount, string b_ExternalCode, string b_InformFee, string b_gtgt, object userState) {
            if ((this.hbb_tao_donOperationCompleted == null)) {
                this.hbb_tao_donOperationCompleted = new System.Threading.SendOrPostCallback(this.Onhbb_tao_donOperationCompleted);
            }
            this.InvokeAsync("hbb_tao_don", new object[] {
                        b_clientId,
                        b_token,
                        b_ClientHubID,
                        b_SenderPhone,
                        b_ReceiverPhone,
                        b_ReceiverName,
                        b_ReceiverAddress,
                        b_ReceiverProvinceName,
                        b_ReceiverDistrictName,
                        b_ReceiverWardName,
                        b_FRPhone,
                        b_FRProvinceName,
                        b_FRDistrictName,
                        b_FRWardName,
                        b_FRDetailAddress,
                        b_FRFullAddress,
                        b_RealWeight,
                        b_Length,
                        b_Width,
                        b_Height,
                        b_Quantity,
                        b_Note,
                        b_ServiceTypeID,
                        b_MailerType,
                        b_CODAmount,
                        b_ExternalCode,
                        b_InformFee,
                        b_gtgt}, this.hbb_tao_donOperationCompleted, userState);
        }
        
        private void Onhbb_tao_donOperationCompleted(object arg) {
            if ((this.hbb_tao_donCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hbb_tao_donCompleted(this, new hbb_tao_donCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/norrodor_tao_don", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string norrodor_tao_don(string b_token, string b_ORDER_NUMBER, string b_GROUPADDRESS_ID, string b_SENDER_FULLNAME, string b_SENDER_ADDRESS, string b_SENDER_PHONE, string b_SENDER_EMAIL, string b_SENDER_WARD, string b_SENDER_DISTRICT, string b_SENDER_PROVINCE, string b_RECEIVER_FULLNAME, string b_RECEIVER_ADDRESS, string b_RECEIVER_PHONE, string b_RECEIVER_EMAIL, string b_RECEIVER_WARD, string b_RECEIVER_DISTRICT, string b_PRODUCT_NAME, string b_PRODUCT_DESCRIPTION, string b_PRODUCT_QUANTITY, string b_PRODUCT_PRICE, string b_PRODUCT_WEIGHT, string b_PRODUCT_TYPE, string b_ORDER_PAYMENT, string b_ORDER_SERVICE, string b_ORDER_SERVICE_ADD, string b_ORDER_NOTE, string b_MONEY_COLLECTION, string b_item) {
            object[] results = this.Invoke("norrodor_tao_don", new object[] {
                        b_token,
                        b_ORDER_NUMBER,
                        b_GROUPADDRESS_ID,
                        b_SENDER_FULLNAME,
                        b_SENDER_ADDRESS,
                        b_SENDER_PHONE,
                        b_SENDER_EMAIL,
                        b_SENDER_WARD,
                        b_SENDER_DISTRICT,
                        b_SENDER_PROVINCE,
                        b_RECEIVER_FULLNAME,
                        b_RECEIVER_ADDRESS,
                        b_RECEIVER_PHONE,
                        b_RECEIVER_EMAIL,
                        b_RECEIVER_WARD,
                        b_RECEIVER_DISTRICT,
                        b_PRODUCT_NAME,
                        b_PRODUCT_DESCRIPTION,
                        b_PRODUCT_QUANTITY,
                        b_PRODUCT_PRICE,
                        b_PRODUCT_WEIGHT,
                        b_PRODUCT_TYPE,
                        b_ORDER_PAYMENT,
                        b_ORDER_SERVICE,
                        b_ORDER_SERVICE_ADD,
                        b_ORDER_NOTE,
                        b_MONEY_COLLECTION,
                        b_item});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void norrodor_tao_donAsync(string b_token, string b_ORDER_NUMBER, string b_GROUPADDRESS_ID, string b_SENDER_FULLNAME, string b_SENDER_ADDRESS, string b_SENDER_PHONE, string b_SENDER_EMAIL, string b_SENDER_WARD, string b_SENDER_DISTRICT, string b_SENDER_PROVINCE, string b_RECEIVER_FULLNAME, string b_RECEIVER_ADDRESS, string b_RECEIVER_PHONE, string b_RECEIVER_EMAIL, string b_RECEIVER_WARD, string b_RECEIVER_DISTRICT, string b_PRODUCT_NAME, string b_PRODUCT_DESCRIPTION, string b_PRODUCT_QUANTITY, string b_PRODUCT_PRICE, string b_PRODUCT_WEIGHT, string b_PRODUCT_TYPE, string b_ORDER_PAYMENT, string b_ORDER_SERVICE, string b_ORDER_SERVICE_ADD, string b_ORDER_NOTE, string b_MONEY_COLLECTION, string b_item) {
            this.norrodor_tao_donAsync(b_token, b_ORDER_NUMBER, b_GROUPADDRESS_ID, b_SENDER_FULLNAME, b_SENDER_ADDRESS, b_SENDER_PHONE, b_SENDER_EMAIL, b_SENDER_WARD, b_SENDER_DISTRICT, b_SENDER_PROVINCE, b_RECEIVER_FULLNAME, b_RECEIVER_ADDRESS, b_RECEIVER_PHONE, b_RECEIVER_EMAIL, b_RECEIVER_WARD, b_RECEIVER_DISTRICT, b_PRODUCT_NAME, b_PRODUCT_DESCRIPTION, b_PRODUCT_QUANTITY, b_PRODUCT_PRICE, b_PRODUCT_WEIGHT, b_PRODUCT_TYPE, b_ORDER_PAYMENT, b_ORDER_SERVICE, b_ORDER_SERVICE_ADD, b_ORDER_NOTE, b_MONEY_COLLECTION, b_item, null);
        }
        
        /// <remarks/>
        public void norrodor_tao_donAsync(string b_token, string b_ORDER_NUMBER, string b_GROUPADDRESS_ID, string b_SENDER_FULLNAME, string b_SENDER_ADDRESS, string b_SENDER_PHONE, string b_SENDER_EMAIL, string b_SENDER_WARD, string b_SENDER_DISTRICT, string b_SENDER_PROVINCE, string b_RECEIVER_FULLNAME, string b_RECEIVER_ADDRESS, string b_RECEIVER_PHONE, string b_RECEIVER_EMAIL, string b_RECEIVER_WARD, string b_RECEIVER_DISTRICT, string b_PRODUCT_NAME, string b_PRODUCT_DESCRIPTION, string b_PRODUCT_QUANTITY, string b_PRODUCT_PRICE, string b_PRODUCT_WEIGHT, string b_PRODUCT_TYPE, string b_ORDER_PAYMENT, string b_ORDER_SERVICE, string b_ORDER_SERVICE_ADD, string b_ORDER_NOTE, string b_MONEY_COLLECTION, string b_item, object userState) {
            if ((this.norrodor_tao_donOperationCompleted == null)) {
                this.norrodor_tao_donOperationCompleted = new System.Threading.SendOrPostCallback(this.Onnorrodor_tao_donOperationCompleted);
            }
            this.InvokeAsync("norrodor_tao_don", new object[] {
                        b_token,
                        b_ORDER_NUMBER,
                        b_GROUPADDRESS_ID,
                        b_SENDER_FULLNAME,
                        b_SENDER_ADDRESS,
                        b_SENDER_PHONE,
                        b_SENDER_EMAIL,
                        b_SENDER_WARD,
                        b_SENDER_DISTRICT,
                        b_SENDER_PROVINCE,
                        b_RECEIVER_FULLNAME,
                        b_RECEIVER_ADDRESS,
                        b_RECEIVER_PHONE,
                        b_RECEIVER_EMAIL,
                        b_RECEIVER_WARD,
                        b_RECEIVER_DISTRICT,
                        b_PRODUCT_NAME,
                        b_PRODUCT_DESCRIPTION,
                        b_PRODUCT_QUANTITY,
                        b_PRODUCT_PRICE,
                        b_PRODUCT_WEIGHT,
                        b_PRODUCT_TYPE,
                        b_ORDER_PAYMENT,
                        b_ORDER_SERVICE,
                        b_ORDER_SERVICE_ADD,
                        b_ORDER_NOTE,
                        b_MONEY_COLLECTION,
                        b_item}, this.norrodor_tao_donOperationCompleted, userState);
        }
        
        private void Onnorrodor_tao_donOperationCompleted(object arg) {
            if ((this.norrodor_tao_donCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.norrodor_tao_donCompleted(this, new norrodor_tao_donCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/nap_cuoc", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string nap_cuoc() {
            object[] results = this.Invoke("nap_cuoc", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void nap_cuocAsync() {
            this.nap_cuocAsync(null);
        }
        
        /// <remarks/>
        public void nap_cuocAsync(object userState) {
            if ((this.nap_cuocOperationCompleted == null)) {
                this.nap_cuocOperationCompleted = new System.Threading.SendOrPostCallback(this.Onnap_cuocOperationCompleted);
            }
            this.InvokeAsync("nap_cuoc", new object[0], this.nap_cuocOperationCompleted, userState);
        }
        
        private void Onnap_cuocOperationCompleted(object arg) {
            if ((this.nap_cuocCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.nap_cuocCompleted(this, new nap_cuocCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/qrcode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string qrcode(string b_dulieu) {
            object[] results = this.Invoke("qrcode", new object[] {
                        b_dulieu});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void qrcodeAsync(string b_dulieu) {
            this.qrcodeAsync(b_dulieu, null);
        }
        
        /// <remarks/>
        public void qrcodeAsync(string b_dulieu, object userState) {
            if ((this.qrcodeOperationCompleted == null)) {
                this.qrcodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnqrcodeOperationCompleted);
            }
            this.InvokeAsync("qrcode", new object[] {
                        b_dulieu}, this.qrcodeOperationCompleted, userState);
        }
        
        private void OnqrcodeOperationCompleted(object arg) {
            if ((this.qrcodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.qrcodeCompleted(this, new qrcodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/qrcode_cpn", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string qrcode_cpn(string b_ma_dvi, string b_so_bill) {
            object[] results = this.Invoke("qrcode_cpn", new object[] {
                        b_ma_dvi,
                        b_so_bill});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void qrcode_cpnAsync(string b_ma_dvi, string b_so_bill) {
            this.qrcode_cpnAsync(b_ma_dvi, b_so_bill, null);
        }
        
        /// <remarks/>
        public void qrcode_cpnAsync(string b_ma_dvi, string b_so_bill, object userState) {
            if ((this.qrcode_cpnOperationCompleted == null)) {
                this.qrcode_cpnOperationCompleted = new System.Threading.SendOrPostCallback(this.Onqrcode_cpnOperationCompleted);
            }
            this.InvokeAsync("qrcode_cpn", new object[] {
                        b_ma_dvi,
                        b_so_bill}, this.qrcode_cpnOperationCompleted, userState);
        }
        
        private void Onqrcode_cpnOperationCompleted(object arg) {
            if ((this.qrcode_cpnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.qrcode_cpnCompleted(this, new qrcode_cpnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/base64", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string base64(string b_img_path) {
            object[] results = this.Invoke("base64", new object[] {
                        b_img_path});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void base64Async(string b_img_path) {
            this.base64Async(b_img_path, null);
        }
        
        /// <remarks/>
        public void base64Async(string b_img_path, object userState) {
            if ((this.base64OperationCompleted == null)) {
                this.base64OperationCompleted = new System.Threading.SendOrPostCallback(this.Onbase64OperationCompleted);
            }
            this.InvokeAsync("base64", new object[] {
                        b_img_path}, this.base64OperationCompleted, userState);
        }
        
        private void Onbase64OperationCompleted(object arg) {
            if ((this.base64Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.base64Completed(this, new base64CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/boxme_kq_phat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string boxme_kq_phat(string b_chargeable_weight, int b_courier_status, string b_courier_tracking_code, string b_date_time, string b_location, string b_note, string b_order_code, string b_postman_name, string b_postman_phone, string b_time_update) {
            object[] results = this.Invoke("boxme_kq_phat", new object[] {
                        b_chargeable_weight,
                        b_courier_status,
                        b_courier_tracking_code,
                        b_date_time,
                        b_location,
                        b_note,
                        b_order_code,
                        b_postman_name,
                        b_postman_phone,
                        b_time_update});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void boxme_kq_phatAsync(string b_chargeable_weight, int b_courier_status, string b_courier_tracking_code, string b_date_time, string b_location, string b_note, string b_order_code, string b_postman_name, string b_postman_phone, string b_time_update) {
            this.boxme_kq_phatAsync(b_chargeable_weight, b_courier_status, b_courier_tracking_code, b_date_time, b_location, b_note, b_order_code, b_postman_name, b_postman_phone, b_time_update, null);
        }
        
        /// <remarks/>
        public void boxme_kq_phatAsync(string b_chargeable_weight, int b_courier_status, string b_courier_tracking_code, string b_date_time, string b_location, string b_note, string b_order_code, string b_postman_name, string b_postman_phone, string b_time_update, object userState) {
            if ((this.boxme_kq_phatOperationCompleted == null)) {
                this.boxme_kq_phatOperationCompleted = new System.Threading.SendOrPostCallback(this.Onboxme_kq_phatOperationCompleted);
            }
            this.InvokeAsync("boxme_kq_phat", new object[] {
                        b_chargeable_weight,
                        b_courier_status,
                        b_courier_tracking_code,
                        b_date_time,
                        b_location,
                        b_note,
                        b_order_code,
                        b_postman_name,
                        b_postman_phone,
                        b_time_update}, this.boxme_kq_phatOperationCompleted, userState);
        }
        
        private void Onboxme_kq_phatOperationCompleted(object arg) {
            if ((this.boxme_kq_phatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.boxme_kq_phatCompleted(this, new boxme_kq_phatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/tamson_kq_phat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string tamson_kq_phat(string b_code, int b_status, string b_status_content, string b_post_name, string b_modified_at, string b_ship_phone, string b_ship_name, string b_receiver_name, string b_receiver_date, string b_image) {
            object[] results = this.Invoke("tamson_kq_phat", new object[] {
                        b_code,
                        b_status,
                        b_status_content,
                        b_post_name,
                        b_modified_at,
                        b_ship_phone,
                        b_ship_name,
                        b_receiver_name,
                        b_receiver_date,
                        b_image});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void tamson_kq_phatAsync(string b_code, int b_status, string b_status_content, string b_post_name, string b_modified_at, string b_ship_phone, string b_ship_name, string b_receiver_name, string b_receiver_date, string b_image) {
            this.tamson_kq_phatAsync(b_code, b_status, b_status_content, b_post_name, b_modified_at, b_ship_phone, b_ship_name, b_receiver_name, b_receiver_date, b_image, null);
        }
        
        /// <remarks/>
        public void tamson_kq_phatAsync(string b_code, int b_status, string b_status_content, string b_post_name, string b_modified_at, string b_ship_phone, string b_ship_name, string b_receiver_name, string b_receiver_date, string b_image, object userState) {
            if ((this.tamson_kq_phatOperationCompleted == null)) {
                this.tamson_kq_phatOperationCompleted = new System.Threading.SendOrPostCallback(this.Ontamson_kq_phatOperationCompleted);
            }
            this.InvokeAsync("tamson_kq_phat", new object[] {
                        b_code,
                        b_status,
                        b_status_content,
                        b_post_name,
                        b_modified_at,
                        b_ship_phone,
                        b_ship_name,
                        b_receiver_name,
                        b_receiver_date,
                        b_image}, this.tamson_kq_phatOperationCompleted, userState);
        }
        
        private void Ontamson_kq_phatOperationCompleted(object arg) {
            if ((this.tamson_kq_phatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tamson_kq_phatCompleted(this, new tamson_kq_phatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/kilo_kq_phat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string kilo_kq_phat(string b_BEESCSCode, string b_KiloOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, string b_driver_name, string b_driver_phone, string b_truck_no) {
            object[] results = this.Invoke("kilo_kq_phat", new object[] {
                        b_BEESCSCode,
                        b_KiloOrderCode,
                        b_Status,
                        b_ReasonCode,
                        b_Note,
                        b_ReAttemptTime,
                        b_ExecutionTime,
                        b_driver_name,
                        b_driver_phone,
                        b_truck_no});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void kilo_kq_phatAsync(string b_BEESCSCode, string b_KiloOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, string b_driver_name, string b_driver_phone, string b_truck_no) {
            this.kilo_kq_phatAsync(b_BEESCSCode, b_KiloOrderCode, b_Status, b_ReasonCode, b_Note, b_ReAttemptTime, b_ExecutionTime, b_driver_name, b_driver_phone, b_truck_no, null);
        }
        
        /// <remarks/>
        public void kilo_kq_phatAsync(string b_BEESCSCode, string b_KiloOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, string b_driver_name, string b_driver_phone, string b_truck_no, object userState) {
            if ((this.kilo_kq_phatOperationCompleted == null)) {
                this.kilo_kq_phatOperationCompleted = new System.Threading.SendOrPostCallback(this.Onkilo_kq_phatOperationCompleted);
            }
            this.InvokeAsync("kilo_kq_phat", new object[] {
                        b_BEESCSCode,
                        b_KiloOrderCode,
                        b_Status,
                        b_ReasonCode,
                        b_Note,
                        b_ReAttemptTime,
                        b_ExecutionTime,
                        b_driver_name,
                        b_driver_phone,
                        b_truck_no}, this.kilo_kq_phatOperationCompleted, userState);
        }
        
        private void Onkilo_kq_phatOperationCompleted(object arg) {
            if ((this.kilo_kq_phatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.kilo_kq_phatCompleted(this, new kilo_kq_phatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/kilo_kh_kq_phat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string kilo_kh_kq_phat(string b_BEESCSCode, string b_KiloOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, string b_driver_name, string b_driver_phone, string b_truck_no, string b_ma_kh) {
            object[] results = this.Invoke("kilo_kh_kq_phat", new object[] {
                        b_BEESCSCode,
                        b_KiloOrderCode,
                        b_Status,
                        b_ReasonCode,
                        b_Note,
                        b_ReAttemptTime,
                        b_ExecutionTime,
                        b_driver_name,
                        b_driver_phone,
                        b_truck_no,
                        b_ma_kh});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void kilo_kh_kq_phatAsync(string b_BEESCSCode, string b_KiloOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, string b_driver_name, string b_driver_phone, string b_truck_no, string b_ma_kh) {
            this.kilo_kh_kq_phatAsync(b_BEESCSCode, b_KiloOrderCode, b_Status, b_ReasonCode, b_Note, b_ReAttemptTime, b_ExecutionTime, b_driver_name, b_driver_phone, b_truck_no, b_ma_kh, null);
        }
        
        /// <remarks/>
        public void kilo_kh_kq_phatAsync(string b_BEESCSCode, string b_KiloOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, string b_driver_name, string b_driver_phone, string b_truck_no, string b_ma_kh, object userState) {
            if ((this.kilo_kh_kq_phatOperationCompleted == null)) {
                this.kilo_kh_kq_phatOperationCompleted = new System.Threading.SendOrPostCallback(this.Onkilo_kh_kq_phatOperationCompleted);
            }
            this.InvokeAsync("kilo_kh_kq_phat", new object[] {
                        b_BEESCSCode,
                        b_KiloOrderCode,
                        b_Status,
                        b_ReasonCode,
                        b_Note,
                        b_ReAttemptTime,
                        b_ExecutionTime,
                        b_driver_name,
                        b_driver_phone,
                        b_truck_no,
                        b_ma_kh}, this.kilo_kh_kq_phatOperationCompleted, userState);
        }
        
        private void Onkilo_kh_kq_phatOperationCompleted(object arg) {
            if ((this.kilo_kh_kq_phatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.kilo_kh_kq_phatCompleted(this, new kilo_kh_kq_phatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/boxme_kh_kq_phat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string boxme_kh_kq_phat(string b_BEESCSCode, string b_KiloOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, string b_driver_name, string b_driver_phone, string b_truck_no, string b_ma_kh) {
            object[] results = this.Invoke("boxme_kh_kq_phat", new object[] {
                        b_BEESCSCode,
                        b_KiloOrderCode,
                        b_Status,
                        b_ReasonCode,
                        b_Note,
                        b_ReAttemptTime,
                        b_ExecutionTime,
                        b_driver_name,
                        b_driver_phone,
                        b_truck_no,
                        b_ma_kh});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void boxme_kh_kq_phatAsync(string b_BEESCSCode, string b_KiloOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, string b_driver_name, string b_driver_phone, string b_truck_no, string b_ma_kh) {
            this.boxme_kh_kq_phatAsync(b_BEESCSCode, b_KiloOrderCode, b_Status, b_ReasonCode, b_Note, b_ReAttemptTime, b_ExecutionTime, b_driver_name, b_driver_phone, b_truck_no, b_ma_kh, null);
        }
        
        /// <remarks/>
        public void boxme_kh_kq_phatAsync(string b_BEESCSCode, string b_KiloOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, string b_driver_name, string b_driver_phone, string b_truck_no, string b_ma_kh, object userState) {
            if ((this.boxme_kh_kq_phatOperationCompleted == null)) {
                this.boxme_kh_kq_phatOperationCompleted = new System.Threading.SendOrPostCallback(this.Onboxme_kh_kq_phatOperationCompleted);
            }
            this.InvokeAsync("boxme_kh_kq_phat", new object[] {
                        b_BEESCSCode,
                        b_KiloOrderCode,
                        b_Status,
                        b_ReasonCode,
                        b_Note,
                        b_ReAttemptTime,
                        b_ExecutionTime,
                        b_driver_name,
                        b_driver_phone,
                        b_truck_no,
                        b_ma_kh}, this.boxme_kh_kq_phatOperationCompleted, userState);
        }
        
        private void Onboxme_kh_kq_phatOperationCompleted(object arg) {
            if ((this.boxme_kh_kq_phatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.boxme_kh_kq_phatCompleted(this, new boxme_kh_kq_phatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/hook_kq_phat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string hook_kq_phat(string b_BillCode, string b_PartnerOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, string b_dtac) {
            object[] results = this.Invoke("hook_kq_phat", new object[] {
                        b_BillCode,
                        b_PartnerOrderCode,
                        b_Status,
                        b_ReasonCode,
                        b_Note,
                        b_ReAttemptTime,
                        b_ExecutionTime,
                        b_dtac});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void hook_kq_phatAsync(string b_BillCode, string b_PartnerOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, string b_dtac) {
            this.hook_kq_phatAsync(b_BillCode, b_PartnerOrderCode, b_Status, b_ReasonCode, b_Note, b_ReAttemptTime, b_ExecutionTime, b_dtac, null);
        }
        
        /// <remarks/>
        public void hook_kq_phatAsync(string b_BillCode, string b_PartnerOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, string b_dtac, object userState) {
            if ((this.hook_kq_phatOperationCompleted == null)) {
                this.hook_kq_phatOperationCompleted = new System.Threading.SendOrPostCallback(this.Onhook_kq_phatOperationCompleted);
            }
            this.InvokeAsync("hook_kq_phat", new object[] {
                        b_BillCode,
                        b_PartnerOrderCode,
                        b_Status,
                        b_ReasonCode,
                        b_Note,
                        b_ReAttemptTime,
                        b_ExecutionTime,
                        b_dtac}, this.hook_kq_phatOperationCompleted, userState);
        }
        
        private void Onhook_kq_phatOperationCompleted(object arg) {
            if ((this.hook_kq_phatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hook_kq_phatCompleted(this, new hook_kq_phatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/hook_kq_phat_odoo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string hook_kq_phat_odoo(string b_BillCode, string b_ma_dvi, string b_PartnerOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime) {
            object[] results = this.Invoke("hook_kq_phat_odoo", new object[] {
                        b_BillCode,
                        b_ma_dvi,
                        b_PartnerOrderCode,
                        b_Status,
                        b_ReasonCode,
                        b_Note,
                        b_ReAttemptTime,
                        b_ExecutionTime});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void hook_kq_phat_odooAsync(string b_BillCode, string b_ma_dvi, string b_PartnerOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime) {
            this.hook_kq_phat_odooAsync(b_BillCode, b_ma_dvi, b_PartnerOrderCode, b_Status, b_ReasonCode, b_Note, b_ReAttemptTime, b_ExecutionTime, null);
        }
        
        /// <remarks/>
        public void hook_kq_phat_odooAsync(string b_BillCode, string b_ma_dvi, string b_PartnerOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, object userState) {
            if ((this.hook_kq_phat_odooOperationCompleted == null)) {
                this.hook_kq_phat_odooOperationCompleted = new System.Threading.SendOrPostCallback(this.Onhook_kq_phat_odooOperationCompleted);
            }
            this.InvokeAsync("hook_kq_phat_odoo", new object[] {
                        b_BillCode,
                        b_ma_dvi,
                        b_PartnerOrderCode,
                        b_Status,
                        b_ReasonCode,
                        b_Note,
                        b_ReAttemptTime,
                        b_ExecutionTime}, this.hook_kq_phat_odooOperationCompleted, userState);
        }
        
        private void Onhook_kq_phat_odooOperationCompleted(object arg) {
            if ((this.hook_kq_phat_odooCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hook_kq_phat_odooCompleted(this, new hook_kq_phat_odooCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/usg_kq_phat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string usg_kq_phat(string b_BillCode, string b_PartnerOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ExecutionTime) {
            object[] results = this.Invoke("usg_kq_phat", new object[] {
                        b_BillCode,
                        b_PartnerOrderCode,
                        b_Status,
                        b_ReasonCode,
                        b_Note,
                        b_ExecutionTime});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void usg_kq_phatAsync(string b_BillCode, string b_PartnerOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ExecutionTime) {
            this.usg_kq_phatAsync(b_BillCode, b_PartnerOrderCode, b_Status, b_ReasonCode, b_Note, b_ExecutionTime, null);
        }
        
        /// <remarks/>
        public void usg_kq_phatAsync(string b_BillCode, string b_PartnerOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ExecutionTime, object userState) {
            if ((this.usg_kq_phatOperationCompleted == null)) {
                this.usg_kq_phatOperationCompleted = new System.Threading.SendOrPostCallback(this.Onusg_kq_phatOperationCompleted);
            }
            this.InvokeAsync("usg_kq_phat", new object[] {
                        b_BillCode,
                        b_PartnerOrderCode,
                        b_Status,
                        b_ReasonCode,
                        b_Note,
                        b_ExecutionTime}, this.usg_kq_phatOperationCompleted, userState);
        }
        
        private void Onusg_kq_phatOperationCompleted(object arg) {
            if ((this.usg_kq_phatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.usg_kq_phatCompleted(this, new usg_kq_phatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/topmove_kq_phat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string topmove_kq_phat(string b_message) {
            object[] results = this.Invoke("topmove_kq_phat", new object[] {
                        b_message});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void topmove_kq_phatAsync(string b_message) {
            this.topmove_kq_phatAsync(b_message, null);
        }
        
        /// <remarks/>
        public void topmove_kq_phatAsync(string b_message, object userState) {
            if ((this.topmove_kq_phatOperationCompleted == null)) {
                this.topmove_kq_phatOperationCompleted = new System.Threading.SendOrPostCallback(this.Ontopmove_kq_phatOperationCompleted);
            }
            this.InvokeAsync("topmove_kq_phat", new object[] {
                        b_message}, this.topmove_kq_phatOperationCompleted, userState);
        }
        
        private void Ontopmove_kq_phatOperationCompleted(object arg) {
            if ((this.topmove_kq_phatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.topmove_kq_phatCompleted(this, new topmove_kq_phatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
