namespace NorvoVik.WSGiftCard {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserCredentials", Namespace="http://posvendor.example/IPosFJ")]
    [System.SerializableAttribute()]
    public class UserCredentials : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string passwordField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                if ((object.ReferenceEquals(this.userNameField, value) != true)) {
                    this.userNameField = value;
                    this.RaisePropertyChanged("userName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                if ((object.ReferenceEquals(this.passwordField, value) != true)) {
                    this.passwordField = value;
                    this.RaisePropertyChanged("password");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EsitoInterrogazioneGift", Namespace="http://posvendor.example/IPosFJ")]
    [System.SerializableAttribute()]
    public class EsitoInterrogazioneGift : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string presenzaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string statoField;
        
        private decimal valoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string erroreField;
        
        private int VoucherGeneratorIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VoucherNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VoucherMessageField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string presenza {
            get {
                return this.presenzaField;
            }
            set {
                if ((object.ReferenceEquals(this.presenzaField, value) != true)) {
                    this.presenzaField = value;
                    this.RaisePropertyChanged("presenza");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string stato {
            get {
                return this.statoField;
            }
            set {
                if ((object.ReferenceEquals(this.statoField, value) != true)) {
                    this.statoField = value;
                    this.RaisePropertyChanged("stato");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public decimal valore {
            get {
                return this.valoreField;
            }
            set {
                if ((this.valoreField.Equals(value) != true)) {
                    this.valoreField = value;
                    this.RaisePropertyChanged("valore");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string data {
            get {
                return this.dataField;
            }
            set {
                if ((object.ReferenceEquals(this.dataField, value) != true)) {
                    this.dataField = value;
                    this.RaisePropertyChanged("data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string errore {
            get {
                return this.erroreField;
            }
            set {
                if ((object.ReferenceEquals(this.erroreField, value) != true)) {
                    this.erroreField = value;
                    this.RaisePropertyChanged("errore");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int VoucherGeneratorId {
            get {
                return this.VoucherGeneratorIdField;
            }
            set {
                if ((this.VoucherGeneratorIdField.Equals(value) != true)) {
                    this.VoucherGeneratorIdField = value;
                    this.RaisePropertyChanged("VoucherGeneratorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string VoucherName {
            get {
                return this.VoucherNameField;
            }
            set {
                if ((object.ReferenceEquals(this.VoucherNameField, value) != true)) {
                    this.VoucherNameField = value;
                    this.RaisePropertyChanged("VoucherName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string VoucherMessage {
            get {
                return this.VoucherMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.VoucherMessageField, value) != true)) {
                    this.VoucherMessageField = value;
                    this.RaisePropertyChanged("VoucherMessage");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EsitoDecrementaSaldo", Namespace="http://posvendor.example/IPosFJ")]
    [System.SerializableAttribute()]
    public class EsitoDecrementaSaldo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string decrementoField;
        
        private decimal valoreResiduoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string erroreField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string decremento {
            get {
                return this.decrementoField;
            }
            set {
                if ((object.ReferenceEquals(this.decrementoField, value) != true)) {
                    this.decrementoField = value;
                    this.RaisePropertyChanged("decremento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public decimal valoreResiduo {
            get {
                return this.valoreResiduoField;
            }
            set {
                if ((this.valoreResiduoField.Equals(value) != true)) {
                    this.valoreResiduoField = value;
                    this.RaisePropertyChanged("valoreResiduo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string errore {
            get {
                return this.erroreField;
            }
            set {
                if ((object.ReferenceEquals(this.erroreField, value) != true)) {
                    this.erroreField = value;
                    this.RaisePropertyChanged("errore");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EsitoAttivazioneGift", Namespace="http://posvendor.example/IPosFJ")]
    [System.SerializableAttribute()]
    public class EsitoAttivazioneGift : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string attivazioneField;
        
        private decimal creditoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string erroreField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string attivazione {
            get {
                return this.attivazioneField;
            }
            set {
                if ((object.ReferenceEquals(this.attivazioneField, value) != true)) {
                    this.attivazioneField = value;
                    this.RaisePropertyChanged("attivazione");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public decimal credito {
            get {
                return this.creditoField;
            }
            set {
                if ((this.creditoField.Equals(value) != true)) {
                    this.creditoField = value;
                    this.RaisePropertyChanged("credito");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string errore {
            get {
                return this.erroreField;
            }
            set {
                if ((object.ReferenceEquals(this.erroreField, value) != true)) {
                    this.erroreField = value;
                    this.RaisePropertyChanged("errore");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace NorvoVik.WSGiftCard {
    using System.Runtime.Serialization;
    using System;
    using System.ServiceModel;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class InterrogaGiftRequest {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="InterrogaGift", Namespace="http://posvendor.example/IPosFJ", Order=0)]
        public NorvoVik.WSGiftCard.InterrogaGiftRequestBody Body;
        
        public InterrogaGiftRequest() {
        }
        
        public InterrogaGiftRequest(NorvoVik.WSGiftCard.InterrogaGiftRequestBody Body) {
            this.Body = Body;
        }
    }
}
