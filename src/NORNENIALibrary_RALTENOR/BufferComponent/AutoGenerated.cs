#pragma warning disable 1591

namespace NORNENIALibrary_RALTENOR.BufferComponent {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class COMPONENTHISTORY {
        
        private string eQ_IDField;
        
        private string sUBEQ_IDField;
        
        private string cHAMBER_IDField;
        
        private string cOMPONENT_IDField;
        
        private string pROCESS_PLANField;
        
        private string rECIPE_IDField;
        
        private string sTART_TIMEField;
        
        private string eND_TIMEField;
        
        private string tXN_TIMEField;
        
        private COMPONENTHISTORYLOT_ID[] lOT_IDField;
        
        private COMPONENTHISTORYBATCH_ID[] bATCH_IDField;
        
        private COMPONENTHISTORYPRODUCT[] pRODUCTField;
        
        private COMPONENTHISTORYSTEP_SEQ[] sTEP_SEQField;
        
        private COMPONENTHISTORYCST_ID[] cST_IDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EQ_ID {
            get {
                return this.eQ_IDField;
            }
            set {
                this.eQ_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SUBEQ_ID {
            get {
                return this.sUBEQ_IDField;
            }
            set {
                this.sUBEQ_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CHAMBER_ID {
            get {
                return this.cHAMBER_IDField;
            }
            set {
                this.cHAMBER_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string COMPONENT_ID {
            get {
                return this.cOMPONENT_IDField;
            }
            set {
                this.cOMPONENT_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PROCESS_PLAN {
            get {
                return this.pROCESS_PLANField;
            }
            set {
                this.pROCESS_PLANField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RECIPE_ID {
            get {
                return this.rECIPE_IDField;
            }
            set {
                this.rECIPE_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string START_TIME {
            get {
                return this.sTART_TIMEField;
            }
            set {
                this.sTART_TIMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string END_TIME {
            get {
                return this.eND_TIMEField;
            }
            set {
                this.eND_TIMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TXN_TIME {
            get {
                return this.tXN_TIMEField;
            }
            set {
                this.tXN_TIMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LOT_ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public COMPONENTHISTORYLOT_ID[] LOT_ID {
            get {
                return this.lOT_IDField;
            }
            set {
                this.lOT_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BATCH_ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public COMPONENTHISTORYBATCH_ID[] BATCH_ID {
            get {
                return this.bATCH_IDField;
            }
            set {
                this.bATCH_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PRODUCT", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public COMPONENTHISTORYPRODUCT[] PRODUCT {
            get {
                return this.pRODUCTField;
            }
            set {
                this.pRODUCTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("STEP_SEQ", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public COMPONENTHISTORYSTEP_SEQ[] STEP_SEQ {
            get {
                return this.sTEP_SEQField;
            }
            set {
                this.sTEP_SEQField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CST_ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public COMPONENTHISTORYCST_ID[] CST_ID {
            get {
                return this.cST_IDField;
            }
            set {
                this.cST_IDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class COMPONENTHISTORYPRODUCT {
        
        private string panel_sizeField;
        
        private string model_nameField;
        
        private string process_modeField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string panel_size {
            get {
                return this.panel_sizeField;
            }
            set {
                this.panel_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string model_name {
            get {
                return this.model_nameField;
            }
            set {
                this.model_nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string process_mode {
            get {
                return this.process_modeField;
            }
            set {
                this.process_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class COMPONENTHISTORYLOT_ID {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class COMPONENTHISTORYBATCH_ID {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class COMPONENTHISTORYSTEP_SEQ {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class COMPONENTHISTORYCST_ID {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}

#pragma warning restore 1591
