#pragma warning disable 1591

namespace Express.snappy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="norrodorSoap", Namespace="http://tempuri.org/")]
    public partial class norrodor : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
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
        
        private System.Threading.SendOrPostCallback ghsv_tao_donOperationCompleted;
        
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
        
        private System.Threading.SendOrPostCallback boxme_kq_phatOperationCompleted;
        
        private System.Threading.SendOrPostCallback tamson_kq_phatOperationCompleted;
        
        private System.Threading.SendOrPostCallback kilo_kq_phatOperationCompleted;
        
        private System.Threading.SendOrPostCallback hook_kq_phatOperationCompleted;
        
        private System.Threading.SendOrPostCallback usg_kq_phatOperationCompleted;
        
        private System.Threading.SendOrPostCallback topmove_kq_phatOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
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

        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event norrodor_cap_nhat_trang_thaiCompletedEventHandler norrodor_cap_nhat_trang_thaiCompleted;
        
        public event norrodor_hookCompletedEventHandler norrodor_hookCompleted;
        
        public event snappy_lo_trinhCompletedEventHandler snappy_lo_trinhCompleted;
        
        public event best_lay_tokenCompletedEventHandler best_lay_tokenCompleted;
        
        public event ghsv_lay_tokenCompletedEventHandler ghsv_lay_tokenCompleted;
        
        public event usg_lay_tokenCompletedEventHandler usg_lay_tokenCompleted;
        
        public event njv_lay_tokenCompletedEventHandler njv_lay_tokenCompleted;
        
        public event lay_token_247CompletedEventHandler lay_token_247Completed;
        
        public event lay_token_newpostCompletedEventHandler lay_token_newpostCompleted;
        
        public event best_tao_donCompletedEventHandler best_tao_donCompleted;
        
        public event ghsv_tao_donCompletedEventHandler ghsv_tao_donCompleted;
        
        public event best_huy_billCompletedEventHandler best_huy_billCompleted;
        
        public event best_sua_billCompletedEventHandler best_sua_billCompleted;
        
        public event best_sua_dcCompletedEventHandler best_sua_dcCompleted;
        
        public event njv_tao_donCompletedEventHandler njv_tao_donCompleted;
        
        public event jvt_tao_donCompletedEventHandler jvt_tao_donCompleted;
        
        public event jvt_huy_donCompletedEventHandler jvt_huy_donCompleted;
        
        public event hbb_tao_donCompletedEventHandler hbb_tao_donCompleted;
        
        public event norrodor_tao_donCompletedEventHandler norrodor_tao_donCompleted;
        
        public event nap_cuocCompletedEventHandler nap_cuocCompleted;
        
        public event qrcodeCompletedEventHandler qrcodeCompleted;
        
        public event boxme_kq_phatCompletedEventHandler boxme_kq_phatCompleted;
        
        public event tamson_kq_phatCompletedEventHandler tamson_kq_phatCompleted;
        
        public event kilo_kq_phatCompletedEventHandler kilo_kq_phatCompleted;
        
        public event hook_kq_phatCompletedEventHandler hook_kq_phatCompleted;
        
        public event usg_kq_phatCompletedEventHandler usg_kq_phatCompleted;
        
        public event topmove_kq_phatCompletedEventHandler topmove_kq_phatCompleted;
        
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
        
        public void norrodor_cap_nhat_trang_thaiAsync(string ORDER_NUMBER, string REFERENCE, string ORDER_STATUSDATE, string ORDER_STATUS, string STATUS_NAME, string LOCALION_CURRENTLY, string NOTE, string MONEY_COLLECTION, string MONEY_FEECOD, string MONEY_TOTAL, string EXPECTED_DELIVERY, string PRODUCT_WEIGHT, string ORDER_SERVICE, string token) {
            this.norrodor_cap_nhat_trang_thaiAsync(ORDER_NUMBER, REFERENCE, ORDER_STATUSDATE, ORDER_STATUS, STATUS_NAME, LOCALION_CURRENTLY, NOTE, MONEY_COLLECTION, MONEY_FEECOD, MONEY_TOTAL, EXPECTED_DELIVERY, PRODUCT_WEIGHT, ORDER_SERVICE, token, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/norrodor_hook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string norrodor_hook(string json) {
            object[] results = this.Invoke("norrodor_hook", new object[] {
                        json});
            return ((string)(results[0]));
        }
        
        public void norrodor_hookAsync(string json) {
            this.norrodor_hookAsync(json, null);
        }
        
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
        
        public void snappy_lo_trinhAsync(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id) {
            this.snappy_lo_trinhAsync(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/best_lay_token", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string best_lay_token(string b_ma_kh, string b_pas) {
            object[] results = this.Invoke("best_lay_token", new object[] {
                        b_ma_kh,
                        b_pas});
            return ((string)(results[0]));
        }
        
        public void best_lay_tokenAsync(string b_ma_kh, string b_pas) {
            this.best_lay_tokenAsync(b_ma_kh, b_pas, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ghsv_lay_token", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ghsv_lay_token(string b_ma_kh, string b_pas) {
            object[] results = this.Invoke("ghsv_lay_token", new object[] {
                        b_ma_kh,
                        b_pas});
            return ((string)(results[0]));
        }
        
        public void ghsv_lay_tokenAsync(string b_ma_kh, string b_pas) {
            this.ghsv_lay_tokenAsync(b_ma_kh, b_pas, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/usg_lay_token", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string usg_lay_token(string b_ma_kh, string b_pas) {
            object[] results = this.Invoke("usg_lay_token", new object[] {
                        b_ma_kh,
                        b_pas});
            return ((string)(results[0]));
        }
        
        public void usg_lay_tokenAsync(string b_ma_kh, string b_pas) {
            this.usg_lay_tokenAsync(b_ma_kh, b_pas, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/njv_lay_token", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string njv_lay_token(string b_ma_kh, string b_pas) {
            object[] results = this.Invoke("njv_lay_token", new object[] {
                        b_ma_kh,
                        b_pas});
            return ((string)(results[0]));
        }
        
        public void njv_lay_tokenAsync(string b_ma_kh, string b_pas) {
            this.njv_lay_tokenAsync(b_ma_kh, b_pas, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/lay_token_247", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string lay_token_247(string b_ma_kh, string b_pas) {
            object[] results = this.Invoke("lay_token_247", new object[] {
                        b_ma_kh,
                        b_pas});
            return ((string)(results[0]));
        }
        
        public void lay_token_247Async(string b_ma_kh, string b_pas) {
            this.lay_token_247Async(b_ma_kh, b_pas, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/lay_token_newpost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string lay_token_newpost(string b_ma_kh, string b_pas) {
            object[] results = this.Invoke("lay_token_newpost", new object[] {
                        b_ma_kh,
                        b_pas});
            return ((string)(results[0]));
        }
        
        public void lay_token_newpostAsync(string b_ma_kh, string b_pas) {
            this.lay_token_newpostAsync(b_ma_kh, b_pas, null);
        }
        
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
        
        public void best_tao_donAsync(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_JourneyType, string b_ServiceId, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_SourcePhone, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_product_price, string b_pickup_type) {
            this.best_tao_donAsync(b_token, b_Code, b_ProductName, b_CollectAmount, b_JourneyType, b_ServiceId, b_Weight, b_Width, b_Height, b_Length, b_SourceCity, b_SourceDistrict, b_SourceWard, b_SourceAddress, b_SourceName, b_SourcePhone, b_DestCity, b_DestDistrict, b_DestWard, b_DestAddress, b_DestName, b_DestPhoneNumber, b_product_price, b_pickup_type, null);
        }
        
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
        
        public void ghsv_tao_donAsync(string b_token, string b_shop_id, string b_Product, string b_Weight, string b_Price, string b_Client_Code, string b_to_province, string b_to_district, string b_to_ward, string b_to_address, string b_to_name, string b_to_phone, string b_Value, string b_note) {
            this.ghsv_tao_donAsync(b_token, b_shop_id, b_Product, b_Weight, b_Price, b_Client_Code, b_to_province, b_to_district, b_to_ward, b_to_address, b_to_name, b_to_phone, b_Value, b_note, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/best_huy_bill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string best_huy_bill(string b_token, string b_Code) {
            object[] results = this.Invoke("best_huy_bill", new object[] {
                        b_token,
                        b_Code});
            return ((string)(results[0]));
        }
        
        public void best_huy_billAsync(string b_token, string b_Code) {
            this.best_huy_billAsync(b_token, b_Code, null);
        }
        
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
        
        public void best_sua_billAsync(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_ProductPrice, string b_Weight) {
            this.best_sua_billAsync(b_token, b_Code, b_ProductName, b_CollectAmount, b_ProductPrice, b_Weight, null);
        }
        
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
        
        public void best_sua_dcAsync(string b_token, string b_Code, string b_AddressTypeId, string b_Address, string b_CityName, string b_DistrictName, string b_WardName, string b_ContactName, string b_PhoneNumber1) {
            this.best_sua_dcAsync(b_token, b_Code, b_AddressTypeId, b_Address, b_CityName, b_DistrictName, b_WardName, b_ContactName, b_PhoneNumber1, null);
        }
        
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
        
        public void njv_tao_donAsync(string b_token, string b_so_hieu, string b_ProductName, string b_SourcePhoneNumber, string b_SourceEmail, string b_PickDate, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_description, string b_quantity, string b_cod) {
            this.njv_tao_donAsync(b_token, b_so_hieu, b_ProductName, b_SourcePhoneNumber, b_SourceEmail, b_PickDate, b_Weight, b_Width, b_Height, b_Length, b_SourceCity, b_SourceDistrict, b_SourceWard, b_SourceAddress, b_SourceName, b_DestCity, b_DestDistrict, b_DestWard, b_DestAddress, b_DestName, b_DestPhoneNumber, b_description, b_quantity, b_cod, null);
        }
        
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
        
        public void jvt_tao_donAsync(string b_token, string b_eccompanyid, string b_customerid, string b_txlogisticid, string b_servicetype, string b_sender_name, string b_sender_phone, string b_sender_mobile, string b_sender_prov, string b_sender_city, string b_sender_area, string b_sender_address, string b_receiver_name, string b_receiver_phone, string b_receiver_mobile, string b_receiver_prov, string b_receiver_city, string b_receiver_area, string b_receiver_address, string b_createordertime, string b_sendstarttime, string b_sendendtime, string b_itemsvalue, string b_goodsvalue, string b_weight, string b_remark, string b_item) {
            this.jvt_tao_donAsync(b_token, b_eccompanyid, b_customerid, b_txlogisticid, b_servicetype, b_sender_name, b_sender_phone, b_sender_mobile, b_sender_prov, b_sender_city, b_sender_area, b_sender_address, b_receiver_name, b_receiver_phone, b_receiver_mobile, b_receiver_prov, b_receiver_city, b_receiver_area, b_receiver_address, b_createordertime, b_sendstarttime, b_sendendtime, b_itemsvalue, b_goodsvalue, b_weight, b_remark, b_item, null);
        }
        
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
        
        public void jvt_huy_donAsync(string b_token, string b_eccompanyid, string b_customerid, string b_logisticproviderid, string b_txlogisticid) {
            this.jvt_huy_donAsync(b_token, b_eccompanyid, b_customerid, b_logisticproviderid, b_txlogisticid, null);
        }
        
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
        
        public void hbb_tao_donAsync(string b_clientId, string b_token, string b_ClientHubID, string b_SenderPhone, string b_ReceiverPhone, string b_ReceiverName, string b_ReceiverAddress, string b_ReceiverProvinceName, string b_ReceiverDistrictName, string b_ReceiverWardName, string b_FRPhone, string b_FRProvinceName, string b_FRDistrictName, string b_FRWardName, string b_FRDetailAddress, string b_FRFullAddress, double b_RealWeight, string b_Length, string b_Width, string b_Height, string b_Quantity, string b_Note, string b_ServiceTypeID, string b_MailerType, string b_CODAmount, string b_ExternalCode, string b_InformFee, string b_gtgt) {
            this.hbb_tao_donAsync(b_clientId, b_token, b_ClientHubID, b_SenderPhone, b_ReceiverPhone, b_ReceiverName, b_ReceiverAddress, b_ReceiverProvinceName, b_ReceiverDistrictName, b_ReceiverWardName, b_FRPhone, b_FRProvinceName, b_FRDistrictName, b_FRWardName, b_FRDetailAddress, b_FRFullAddress, b_RealWeight, b_Length, b_Width, b_Height, b_Quantity, b_Note, b_ServiceTypeID, b_MailerType, b_CODAmount, b_ExternalCode, b_InformFee, b_gtgt, null);
        }
        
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
        
        public void norrodor_tao_donAsync(string b_token, string b_ORDER_NUMBER, string b_GROUPADDRESS_ID, string b_SENDER_FULLNAME, string b_SENDER_ADDRESS, string b_SENDER_PHONE, string b_SENDER_EMAIL, string b_SENDER_WARD, string b_SENDER_DISTRICT, string b_SENDER_PROVINCE, string b_RECEIVER_FULLNAME, string b_RECEIVER_ADDRESS, string b_RECEIVER_PHONE, string b_RECEIVER_EMAIL, string b_RECEIVER_WARD, string b_RECEIVER_DISTRICT, string b_PRODUCT_NAME, string b_PRODUCT_DESCRIPTION, string b_PRODUCT_QUANTITY, string b_PRODUCT_PRICE, string b_PRODUCT_WEIGHT, string b_PRODUCT_TYPE, string b_ORDER_PAYMENT, string b_ORDER_SERVICE, string b_ORDER_SERVICE_ADD, string b_ORDER_NOTE, string b_MONEY_COLLECTION, string b_item) {
            this.norrodor_tao_donAsync(b_token, b_ORDER_NUMBER, b_GROUPADDRESS_ID, b_SENDER_FULLNAME, b_SENDER_ADDRESS, b_SENDER_PHONE, b_SENDER_EMAIL, b_SENDER_WARD, b_SENDER_DISTRICT, b_SENDER_PROVINCE, b_RECEIVER_FULLNAME, b_RECEIVER_ADDRESS, b_RECEIVER_PHONE, b_RECEIVER_EMAIL, b_RECEIVER_WARD, b_RECEIVER_DISTRICT, b_PRODUCT_NAME, b_PRODUCT_DESCRIPTION, b_PRODUCT_QUANTITY, b_PRODUCT_PRICE, b_PRODUCT_WEIGHT, b_PRODUCT_TYPE, b_ORDER_PAYMENT, b_ORDER_SERVICE, b_ORDER_SERVICE_ADD, b_ORDER_NOTE, b_MONEY_COLLECTION, b_item, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/nap_cuoc", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string nap_cuoc() {
            object[] results = this.Invoke("nap_cuoc", new object[0]);
            return ((string)(results[0]));
        }
        
        public void nap_cuocAsync() {
            this.nap_cuocAsync(null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/qrcode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string qrcode(string b_dulieu) {
            object[] results = this.Invoke("qrcode", new object[] {
                        b_dulieu});
            return ((string)(results[0]));
        }
        
        public void qrcodeAsync(string b_dulieu) {
            this.qrcodeAsync(b_dulieu, null);
        }
        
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
        
        public void boxme_kq_phatAsync(string b_chargeable_weight, int b_courier_status, string b_courier_tracking_code, string b_date_time, string b_location, string b_note, string b_order_code, string b_postman_name, string b_postman_phone, string b_time_update) {
            this.boxme_kq_phatAsync(b_chargeable_weight, b_courier_status, b_courier_tracking_code, b_date_time, b_location, b_note, b_order_code, b_postman_name, b_postman_phone, b_time_update, null);
        }
        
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
        
        public void tamson_kq_phatAsync(string b_code, int b_status, string b_status_content, string b_post_name, string b_modified_at, string b_ship_phone, string b_ship_name, string b_receiver_name, string b_receiver_date, string b_image) {
            this.tamson_kq_phatAsync(b_code, b_status, b_status_content, b_post_name, b_modified_at, b_ship_phone, b_ship_name, b_receiver_name, b_receiver_date, b_image, null);
        }
        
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
        
        public void kilo_kq_phatAsync(string b_BEESCSCode, string b_KiloOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, string b_driver_name, string b_driver_phone, string b_truck_no) {
            this.kilo_kq_phatAsync(b_BEESCSCode, b_KiloOrderCode, b_Status, b_ReasonCode, b_Note, b_ReAttemptTime, b_ExecutionTime, b_driver_name, b_driver_phone, b_truck_no, null);
        }
        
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
        
        public void hook_kq_phatAsync(string b_BillCode, string b_PartnerOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ReAttemptTime, string b_ExecutionTime, string b_dtac) {
            this.hook_kq_phatAsync(b_BillCode, b_PartnerOrderCode, b_Status, b_ReasonCode, b_Note, b_ReAttemptTime, b_ExecutionTime, b_dtac, null);
        }
        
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
        
        public void usg_kq_phatAsync(string b_BillCode, string b_PartnerOrderCode, string b_Status, string b_ReasonCode, string b_Note, string b_ExecutionTime) {
            this.usg_kq_phatAsync(b_BillCode, b_PartnerOrderCode, b_Status, b_ReasonCode, b_Note, b_ExecutionTime, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/topmove_kq_phat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string topmove_kq_phat(string b_message) {
            object[] results = this.Invoke("topmove_kq_phat", new object[] {
                        b_message});
            return ((string)(results[0]));
        }
        
        public void topmove_kq_phatAsync(string b_message) {
            this.topmove_kq_phatAsync(b_message, null);
        }
        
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

#pragma warning restore 1591
