using Cthuvien.api_193;
#pragma warning disable CS1591

namespace Cthuvien.api_193 {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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
        
        [System.Xml.Serialization.XmlElementAttribute("cuoc_cod")]
        public string CodFee {
            get {
                return this.cuoc_codField;
            }
            set {
                this.cuoc_codField = value;
            }
        }
    }
}
